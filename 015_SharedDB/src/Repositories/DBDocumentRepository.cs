/*
 * Gives Document the filtered repository with its own search columns, a newest-first default order
 * and a hand-written filter. ApplyFilters replaces the base property-matching default, so only the
 * DocumentFilter properties tested there narrow the query. Each property that is set adds one
 * Where, so they combine with AND.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBDocumentRepository : DBBaseEntityRepository<Document, DocumentFilter>, IDocumentRepository
{
    public DBDocumentRepository(AppDbContext dbContext) : base(dbContext)
    {
        // Free-text search on barcode and the partner / reference texts kept on the document.
        SearchFields =
        [
            c => c.Barcode,
            c => c.CustomerName,
            c => c.SupplierName,
            c => c.SupplierDocumentReference,
            c => c.CustomerDocumentReference
        ];

        // Newest documents first.
        DefaultOrder =
        [
            new OrderCriterion<Document>(c => c.Date, SortDirection.Descending),
            new OrderCriterion<Document>(c => c.Number, SortDirection.Descending)
        ];
    }

    protected override IQueryable<Document> ApplyFilters(IQueryable<Document> query, DocumentFilter? filter)
    {
        if (filter == null) return query;

        // Unset or empty list properties leave the query as it is; an empty Ids list matches every
        // document rather than none.
        if (filter.Ids is { Count: > 0 })
            query = query.Where(d => d.Id != null && filter.Ids.Contains(d.Id.Value));
        if (filter.DocumentTypeId != null)
            query = query.Where(d => d.DocumentTypeId == filter.DocumentTypeId);
        if (filter.DocumentStatusIds is { Count: > 0 })
            query = query.Where(d => d.DocumentStatusId != null && filter.DocumentStatusIds.Contains(d.DocumentStatusId.Value));
        // Documents without a status stay in when statuses are excluded.
        if (filter.ExcludedDocumentStatusIds is { Count: > 0 })
            query = query.Where(d => d.DocumentStatusId == null || !filter.ExcludedDocumentStatusIds.Contains(d.DocumentStatusId.Value));
        if (filter.SeriesId != null)
            query = query.Where(d => d.SeriesId == filter.SeriesId);
        if (filter.OriginLocationId != null)
            query = query.Where(d => d.OriginLocationId == filter.OriginLocationId);
        if (filter.DestinationLocationId != null)
            query = query.Where(d => d.DestinationLocationId == filter.DestinationLocationId);
        if (filter.SupplierId != null)
            query = query.Where(d => d.SupplierId == filter.SupplierId);
        if (filter.CustomerId != null)
            query = query.Where(d => d.CustomerId == filter.CustomerId);
        if (filter.EggGraderId != null)
            query = query.Where(d => d.EggGraderId == filter.EggGraderId);

        // Date is the first day kept, MaxDate the last (whole days).
        if (filter.Date != null)
        {
            // The time of day is dropped, so the lower bound is that day's midnight.
            var from = filter.Date.Value.Date;
            query = query.Where(d => d.Date >= from);
        }
        if (filter.MaxDate != null)
        {
            // The next midnight, compared with <, keeps the whole last day: a MaxDate at 15:00
            // still admits a document at 23:59 that day.
            var until = filter.MaxDate.Value.Date.AddDays(1);
            query = query.Where(d => d.Date < until);
        }
        if (filter.ShipmentDate != null)
        {
            // ShipmentDate and PromisedDeliveryDate match their whole day, from midnight up to but
            // not including the next midnight.
            var day = filter.ShipmentDate.Value.Date;
            var next = day.AddDays(1);
            query = query.Where(d => d.ShipmentDate >= day && d.ShipmentDate < next);
        }
        if (filter.MinPromisedDeliveryDate != null)
        {
            // Lower bound only, from the start of that day.
            var from = filter.MinPromisedDeliveryDate.Value.Date;
            query = query.Where(d => d.PromisedDeliveryDate >= from);
        }
        if (filter.PromisedDeliveryDate != null)
        {
            var day = filter.PromisedDeliveryDate.Value.Date;
            var next = day.AddDays(1);
            query = query.Where(d => d.PromisedDeliveryDate >= day && d.PromisedDeliveryDate < next);
        }

        // Documents made from the given documents (their related document is one of them).
        if (filter.OriginDocumentIds is { Count: > 0 })
            query = query.Where(d => d.RelatedDocumentId != null && filter.OriginDocumentIds.Contains(d.RelatedDocumentId.Value));

        return query;
    }
}
