/*
 * Repository for UOM entities. It searches Name and Abbreviation and lists by Name ascending by
 * default. A UomFilter narrows by active flag and unit type and can leave out given ids.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBUOMRepository : DBBaseEntityRepository<UOM, UomFilter>, IUOMRepository
{
    public DBUOMRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Name,
            c => c.Abbreviation
        ];

        DefaultOrder =
        [
            new OrderCriterion<UOM>(c => c.Name, SortDirection.Ascending)
        ];
    }

    protected override IQueryable<UOM> ApplyFilters(IQueryable<UOM> query, UomFilter? filter)
    {
        if (filter == null) return query;

        if (filter.IsActive != null)
            query = query.Where(u => u.IsActive == filter.IsActive);
        if (filter.UomType != null)
            query = query.Where(u => u.UomType == filter.UomType);
        // Units with a null Id survive the exclusion, and an empty or null list skips the step
        // entirely.
        if (filter.ExcludedIds is { Count: > 0 })
            query = query.Where(u => u.Id == null || !filter.ExcludedIds.Contains(u.Id.Value));

        return query;
    }
}
