/*
 * Binds ProductionRunProduct to the inherited repository operations, with an empty search field
 * list and no queries of its own.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{

    public class DBProductionRunProductRepository
            : DBBaseEntityRepository<ProductionRunProduct>, IProductionRunProductRepository
    {
        public DBProductionRunProductRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }



    }
}
