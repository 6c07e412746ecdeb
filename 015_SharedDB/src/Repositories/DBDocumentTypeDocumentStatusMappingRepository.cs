/*
 * Repository for DocumentTypeDocumentStatusMapping rows that sets no search fields and adds
 * nothing to the inherited DBBaseEntityRepository behaviour.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentTypeDocumentStatusMappingRepository : DBBaseEntityRepository<DocumentTypeDocumentStatusMapping>, IDocumentTypeDocumentStatusMappingRepository
{
    public DBDocumentTypeDocumentStatusMappingRepository(AppDbContext dbContext) : base(dbContext)
    {    }
}
