/*
 * Repository for UOMCategory entities on AppDbContext that adds only its free-text search field to
 * the inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBUOMCategoryRepository : DBBaseEntityRepository<UOMCategory>, IUOMCategoryRepository
{
    public DBUOMCategoryRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on Name.
        SearchFields =
        [
            c => c.Name
        ];
    }
}
