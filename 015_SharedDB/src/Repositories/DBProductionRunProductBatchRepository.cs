/*
 * Binds ProductionRunProductBatch to the inherited repository operations and adds no queries of
 * its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunProductBatchRepository
        : DBBaseEntityRepository<ProductionRunProductBatch>, IProductionRunProductBatchRepository
    {
        public DBProductionRunProductBatchRepository(AppDbContext dbContext) : base(dbContext)
        {
        }
    }
}
