/*
 * Repository for OfflineShipment entities. It searches by Barcode and lists by Number descending,
 * so the highest numbers come first. It reports the largest Number ever given and filters by
 * status codes and by the origin documents of a shipment's lines.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBOfflineShipmentRepository : DBBaseEntityRepository<OfflineShipment, OfflineShipmentFilter>, IOfflineShipmentRepository
{
    public DBOfflineShipmentRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Barcode
        ];

        DefaultOrder =
        [
            new OrderCriterion<OfflineShipment>(c => c.Number, SortDirection.Descending)
        ];
    }

    /// <summary>
    /// The highest number given so far (deleted shipments included), 0 when there is none.
    /// </summary>
    public async Task<int> GetMaxNumberAsync()
    {
        // Casting to int? makes MaxAsync return null on an empty table instead of throwing, and ??
        // turns that into 0. With numbers 3 and 7 the result is 7. Reading _dbSet directly avoids
        // any narrowing that Query() might add.
        return await _dbSet.AsNoTracking().MaxAsync(o => (int?)o.Number) ?? 0;
    }

    protected override IQueryable<OfflineShipment> ApplyFilters(IQueryable<OfflineShipment> query, OfflineShipmentFilter? filter)
    {
        if (filter == null) return query;

        if (filter.OfflineShipmentStatusCodes is { Count: > 0 })
            query = query.Where(o => filter.OfflineShipmentStatusCodes.Contains(o.OfflineShipmentStatusCode));
        // A shipment matches when at least one of its lines is not deleted and has a listed origin
        // document. Deleted lines and lines with no origin document are ignored.
        if (filter.OriginDocumentIds is { Count: > 0 })
            query = query.Where(o => o.OfflineShipmentLines!.Any(l => !l.IsDeleted && l.OriginDocumentId != null && filter.OriginDocumentIds.Contains(l.OriginDocumentId.Value)));

        return query;
    }
}
