/*
 * Repository for Driver entities on AppDbContext that adds only its free-text search fields to the
 * inherited base repository.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDriverRepository : DBBaseEntityRepository<Driver>, IDriverRepository
{
    public DBDriverRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on Code / Name.
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];
    }
}
