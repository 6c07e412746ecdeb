/*
 * Serves TradeLot entities through the generic base repository over AppDbContext, searchable by
 * Code and ProductionDate.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories
{
    public class DBTradeLotRepository : DBBaseEntityRepository<TradeLot>, ITradeLotRepository
    {
        public DBTradeLotRepository(AppDbContext dbContext) : base(dbContext)
        {
            SearchFields = [
                l => l.Code,
                l => l.ProductionDate
                ];

            // The order is descending, so the newest production date comes first: lots produced on
            // two different days list the later day's lots before the earlier ones.
            DefaultOrder = [
                new OrderCriterion<TradeLot>(c => c.ProductionDate, SortDirection.Descending)
                ];
        }
    }
}
