/*
 * Repository for EggProducerSite entities. It searches Code and AltCode and lists by Code
 * ascending by default. Its filter narrows by producer type code, production systems, excluded ids
 * and active flag. It also applies a supplier rule that combines included values, excluded values
 * and a null-handling mode into successive Where clauses, so every condition must hold.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggProducerSiteRepository : DBBaseEntityRepository<EggProducerSite, EggProducerSiteFilter>, IEggProducerSiteRepository
{
    public DBEggProducerSiteRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.AltCode
        ];

        DefaultOrder =
        [
            new OrderCriterion<EggProducerSite>(c => c.Code, SortDirection.Ascending)
        ];
    }

    protected override IQueryable<EggProducerSite> ApplyFilters(IQueryable<EggProducerSite> query, EggProducerSiteFilter? filter)
    {
        if (filter == null) return query;

        if (filter.EggProducerTypeCode != null)
            query = query.Where(s => s.EggProducerTypeCode == filter.EggProducerTypeCode);
        if (filter.EggProductionSystemIds is { Count: > 0 })
            query = query.Where(s => s.EggProductionSystemId != null && filter.EggProductionSystemIds.Contains(s.EggProductionSystemId.Value));
        // Sites with a null Id are kept here; only a non-null Id found in the list removes a site.
        if (filter.ExcludedIds is { Count: > 0 })
            query = query.Where(s => s.Id == null || !filter.ExcludedIds.Contains(s.Id.Value));
        if (filter.IsActive != null)
            query = query.Where(s => s.IsActive == filter.IsActive);

        // Supplier: kept when the supplier is one of the included values and none of the excluded;
        // a site with no supplier is kept only when the filter lets nulls in.
        if (filter.SupplierIdFilter is { } supplierFilter)
        {
            // Both value sets are copied into local lists, with null treated as empty, so the
            // Count checks are cheap and Contains runs against a plain list.
            var included = supplierFilter.IncludedValues?.ToList() ?? [];
            var excluded = supplierFilter.ExcludedValues?.ToList() ?? [];
            bool nullsIn = supplierFilter.Nulls == NullMatchMode.Include;

            // Example: included {A} with Nulls Include keeps sites with supplier A or no supplier.
            // With no included values and Nulls Exclude, every site with some supplier stays.
            // Ignore adds no null condition.
            if (included.Count > 0)
                query = query.Where(s => (s.SupplierId != null && included.Contains(s.SupplierId.Value)) || (nullsIn && s.SupplierId == null));
            else if (!nullsIn && supplierFilter.Nulls != NullMatchMode.Ignore)
                query = query.Where(s => s.SupplierId != null);
            // Excluded values drop matching suppliers but let null-supplier sites through, so the
            // null mode alone decides their fate.
            if (excluded.Count > 0)
                query = query.Where(s => s.SupplierId == null || !excluded.Contains(s.SupplierId.Value));
            if (supplierFilter.Nulls == NullMatchMode.Exclude || supplierFilter.Nulls == NullMatchMode.Only)
                query = query.Where(s => s.SupplierId != null);
        }

        return query;
    }
}
