/*
 * Exposes StockTrackingType entities through the base repository over AppDbContext and assigns an
 * empty search field list, so no column is named for search.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBStockTrackingTypeRepository : DBBaseEntityRepository<StockTrackingType>, IStockTrackingTypeRepository
    {
        public DBStockTrackingTypeRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [];
        }
    }
}
