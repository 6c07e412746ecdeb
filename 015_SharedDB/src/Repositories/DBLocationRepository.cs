/*
 * Repository for Location entities. It searches Code and Name and lists by Name ascending by
 * default. A LocationFilter narrows results through a chain of independent AND conditions on ids,
 * parent, type, the type's own flags, capability flags and active/virtual state. It also covers
 * whether a location sits under a parent whose type produces eggs, and excluded ids and types.
 * Every unset filter property leaves the query unchanged.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;

namespace Shared.DB.Repositories;

public class DBLocationRepository : DBBaseEntityRepository<Location, LocationFilter>, ILocationRepository
{
    public DBLocationRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];

        DefaultOrder =
        [
            new OrderCriterion<Location>(c => c.Name, SortDirection.Ascending)
        ];
    }

    protected override IQueryable<Location> ApplyFilters(IQueryable<Location> query, LocationFilter? filter)
    {
        if (filter == null) return query;

        // A given id list keeps only listed locations and drops any with a null Id. An empty list
        // counts as no restriction.
        if (filter.Ids is { Count: > 0 })
            query = query.Where(l => l.Id != null && filter.Ids.Contains(l.Id.Value));
        if (filter.ParentId != null)
            query = query.Where(l => l.ParentId == filter.ParentId);
        if (filter.TypeIds is { Count: > 0 })
            query = query.Where(l => l.TypeId != null && filter.TypeIds.Contains(l.TypeId.Value));
        // These three conditions read flags on the related Type, so a location without a Type is
        // dropped whenever the filter is set, whether the requested value is true or false.
        if (filter.ProducesEggs != null)
            query = query.Where(l => l.Type != null && l.Type.ProducesEggs == filter.ProducesEggs);
        if (filter.HasStock != null)
            query = query.Where(l => l.Type != null && l.Type.HasStock == filter.HasStock);
        if (filter.IsRoot != null)
            query = query.Where(l => l.Type != null && l.Type.IsRoot == filter.IsRoot);
        if (filter.CanReceiveEggs != null)
            query = query.Where(l => l.CanReceiveEggs == filter.CanReceiveEggs);
        if (filter.CanStoreFinishedProducts != null)
            query = query.Where(l => l.CanStoreFinishedProducts == filter.CanStoreFinishedProducts);
        if (filter.CanSupplyProductionComponents != null)
            query = query.Where(l => l.CanSupplyProductionComponents == filter.CanSupplyProductionComponents);
        if (filter.IsActive != null)
            query = query.Where(l => l.IsActive == filter.IsActive);
        if (filter.IsVirtual != null)
            query = query.Where(l => l.IsVirtual == filter.IsVirtual);
        // Egg houses: the locations under a producing (egg-laying) location.
        if (filter.InEggHouse != null)
            query = query.Where(l => (l.Parent != null && l.Parent.Type != null && l.Parent.Type.ProducesEggs) == filter.InEggHouse);
        // Exclusion lists keep rows whose Id or TypeId is null, because only a listed non-null
        // value removes a row.
        if (filter.ExcludedIds is { Count: > 0 })
            query = query.Where(l => l.Id == null || !filter.ExcludedIds.Contains(l.Id.Value));
        if (filter.ExcludedTypeIds is { Count: > 0 })
            query = query.Where(l => l.TypeId == null || !filter.ExcludedTypeIds.Contains(l.TypeId.Value));

        return query;
    }
}
