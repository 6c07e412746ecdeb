/*
 * Binds ProductionRunSupply to the inherited repository operations and adds no queries of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBProductionRunSupplyRepository : DBBaseEntityRepository<ProductionRunSupply>, IProductionRunSupplyRepository 
    {
        public DBProductionRunSupplyRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }

    }
}
