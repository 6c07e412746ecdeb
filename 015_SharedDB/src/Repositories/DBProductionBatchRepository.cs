/*
 * Repository for ProductionBatch entities. It searches BatchCode and lists the latest
 * ProductionDate first by default. A ProductionBatchFilter narrows by batch ids, packing centers,
 * production systems and production day. It can also narrow by the code of a trade lot reached
 * through the batch's lots, all combined as AND.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBProductionBatchRepository : DBBaseEntityRepository<ProductionBatch, ProductionBatchFilter>, IProductionBatchRepository
{
    public DBProductionBatchRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.BatchCode
        ];

        DefaultOrder =
        [
            new OrderCriterion<ProductionBatch>(c => c.ProductionDate, SortDirection.Descending)
        ];
    }

    protected override IQueryable<ProductionBatch> ApplyFilters(IQueryable<ProductionBatch> query, ProductionBatchFilter? filter)
    {
        if (filter == null) return query;

        // Each id list applies only when it has entries, and batches whose matching column is null
        // are dropped once a list is given.
        if (filter.Ids is { Count: > 0 })
            query = query.Where(b => b.Id != null && filter.Ids.Contains(b.Id.Value));
        if (filter.PackingCenterLocationIds is { Count: > 0 })
            query = query.Where(b => b.PackingCenterLocationId != null && filter.PackingCenterLocationIds.Contains(b.PackingCenterLocationId.Value));
        if (filter.EggProductionSystemIds is { Count: > 0 })
            query = query.Where(b => b.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(b.EggProductionSystemId.Value));
        if (filter.ProductionDate != null)
        {
            // The time of day is discarded and the batch must fall in the half-open range from
            // that midnight to the next, so any time on the chosen day matches.
            var day = filter.ProductionDate.Value.Date;
            var next = day.AddDays(1);
            query = query.Where(b => b.ProductionDate >= day && b.ProductionDate < next);
        }
        // Batches do not link to trade lots directly. The subquery keeps a batch when some
        // non-deleted lot points to it and that lot's trade lot has exactly this code. Deleted
        // lots never qualify a batch.
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCode))
            query = query.Where(b => _dbContext.Lots.Any(l => !l.IsDeleted && l.ProductionBatchId == b.Id && l.TradeLot != null && l.TradeLot.Code == filter.TradeLotCode));

        return query;
    }
}
