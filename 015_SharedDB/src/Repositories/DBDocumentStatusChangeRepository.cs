/*
 * Gives DocumentStatusChange the plain base repository: no search fields and no default order, so
 * its lists sort by CreatedAt, then Id.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentStatusChangeRepository : DBBaseEntityRepository<DocumentStatusChange>, IDocumentStatusChangeRepository
{
    public DBDocumentStatusChangeRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
