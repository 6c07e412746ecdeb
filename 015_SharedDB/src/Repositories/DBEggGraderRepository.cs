/*
 * Repository for EggGrader entities. It searches Code and Name and lists by Name ascending by
 * default. An EggGraderFilter can narrow results to given grader types and packing-center
 * locations, and the two narrowings combine as AND.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBEggGraderRepository : DBBaseEntityRepository<EggGrader, EggGraderFilter>, IEggGraderRepository
{
    public DBEggGraderRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.Code,
            c => c.Name
        ];

        DefaultOrder =
        [
            new OrderCriterion<EggGrader>(c => c.Name, SortDirection.Ascending)
        ];
    }

    protected override IQueryable<EggGrader> ApplyFilters(IQueryable<EggGrader> query, EggGraderFilter? filter)
    {
        if (filter == null) return query;

        // A null or empty id list means no restriction. Once a list is given, graders whose type
        // id is null are dropped because they cannot match any entry. The location list below
        // works the same way.
        if (filter.EggGraderTypeIds is { Count: > 0 })
            query = query.Where(e => e.EggGraderTypeId != null && filter.EggGraderTypeIds.Contains(e.EggGraderTypeId.Value));
        if (filter.PackingCenterLocationIds is { Count: > 0 })
            query = query.Where(e => e.PackingCenterLocationId != null && filter.PackingCenterLocationIds.Contains(e.PackingCenterLocationId.Value));

        return query;
    }
}
