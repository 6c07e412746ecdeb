/*
 * Binds ProductionRunSupplyBatch to the inherited repository operations, with an empty search
 * field list and no queries of its own.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunSupplyBatchRepository : DBBaseEntityRepository<ProductionRunSupplyBatch>, IProductionRunSupplyBatchRepository 
    {
        public DBProductionRunSupplyBatchRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }

    }
}
