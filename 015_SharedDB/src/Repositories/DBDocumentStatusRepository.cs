/*
 * Repository for DocumentStatus entities on AppDbContext that adds only its free-text search
 * fields to the inherited DBBaseEntityRepository behaviour.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentStatusRepository : DBBaseEntityRepository<DocumentStatus>, IDocumentStatusRepository
{
    public DBDocumentStatusRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on Code / Name.
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];
    }
}
