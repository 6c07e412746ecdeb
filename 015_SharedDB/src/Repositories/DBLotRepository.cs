/*
 * Repository for Lot entities. It searches Code and EggProducerCode and lists the newest CreatedAt
 * first by default. A LotFilter narrows by lot types, product, series, packing center, production
 * day, code and producer code. It also narrows by sequence number and by the trade lot's id or
 * code, each as an AND condition that is skipped when unset.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBLotRepository : DBBaseEntityRepository<Lot, LotFilter>, ILotRepository
{
    public DBLotRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.EggProducerCode!
        ];

        DefaultOrder =
        [
            new OrderCriterion<Lot>(c => c.CreatedAt, SortDirection.Descending)
        ];
    }

    protected override IQueryable<Lot> ApplyFilters(IQueryable<Lot> query, LotFilter? filter)
    {
        if (filter == null) return query;

        if (filter.LotTypeIds is { Count: > 0 })
            query = query.Where(l => l.LotTypeId != null && filter.LotTypeIds.Contains(l.LotTypeId.Value));
        if (filter.ProductId != null)
            query = query.Where(l => l.ProductId == filter.ProductId);
        if (filter.SeriesId != null)
            query = query.Where(l => l.SeriesId == filter.SeriesId);
        if (filter.PackingCenterLocationId != null)
            query = query.Where(l => l.PackingCenterLocationId == filter.PackingCenterLocationId);
        if (filter.ProductionDate != null)
        {
            // The filter's time of day is dropped. A value at 14:30 becomes that day's midnight,
            // and next is the following midnight. The half-open range then matches the whole day
            // while comparing the raw ProductionDate column.
            var day = filter.ProductionDate.Value.Date;
            var next = day.AddDays(1);
            query = query.Where(l => l.ProductionDate >= day && l.ProductionDate < next);
        }
        // Code must match exactly, while CodeSearch is a substring test. Both are skipped when
        // null, empty or whitespace.
        if (!string.IsNullOrWhiteSpace(filter.Code))
            query = query.Where(l => l.Code == filter.Code);
        if (!string.IsNullOrWhiteSpace(filter.CodeSearch))
            query = query.Where(l => l.Code.Contains(filter.CodeSearch));
        if (filter.EggProducerCode != null)
            query = query.Where(l => l.EggProducerCode == filter.EggProducerCode);
        if (filter.SequenceNumber != null)
            query = query.Where(l => l.SequenceNumber == filter.SequenceNumber);
        if (filter.TradeLotId != null)
            query = query.Where(l => l.TradeLotId == filter.TradeLotId);
        // The trade lot code tests go through the related TradeLot, so lots without a trade lot
        // never match either of them.
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCode))
            query = query.Where(l => l.TradeLot != null && l.TradeLot.Code == filter.TradeLotCode);
        if (!string.IsNullOrWhiteSpace(filter.TradeLotCodeSearch))
            query = query.Where(l => l.TradeLot != null && l.TradeLot.Code.Contains(filter.TradeLotCodeSearch));

        return query;
    }
}
