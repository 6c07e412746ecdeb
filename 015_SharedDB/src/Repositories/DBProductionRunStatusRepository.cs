/*
 * Binds ProductionRunStatus to the inherited repository operations and adds no queries of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunStatusRepository
            : DBBaseEntityRepository<ProductionRunStatus>, IProductionRunStatusRepository
    {
        public DBProductionRunStatusRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
