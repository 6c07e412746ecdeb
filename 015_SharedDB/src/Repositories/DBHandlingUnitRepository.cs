/*
 * Repository for HandlingUnit entities, searched by HandlingUnitIdentifier only. A
 * HandlingUnitFilter narrows the results by series and by the identifier, either as an exact value
 * or as a substring.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBHandlingUnitRepository : DBBaseEntityRepository<HandlingUnit, HandlingUnitFilter>, IHandlingUnitRepository
{
    public DBHandlingUnitRepository(AppDbContext dbContext) : base(dbContext)
    {
        SearchFields =
        [
            c => c.HandlingUnitIdentifier
        ];
    }

    protected override IQueryable<HandlingUnit> ApplyFilters(IQueryable<HandlingUnit> query, HandlingUnitFilter? filter)
    {
        if (filter == null) return query;

        if (filter.SeriesId != null)
            query = query.Where(h => h.SeriesId == filter.SeriesId);
        // Null, empty or whitespace-only strings are skipped. If both the exact identifier and
        // LabelCodeSearch are set, a row must equal the first and contain the second. A null
        // identifier never matches the substring test.
        if (!string.IsNullOrWhiteSpace(filter.HandlingUnitIdentifier))
            query = query.Where(h => h.HandlingUnitIdentifier == filter.HandlingUnitIdentifier);
        if (!string.IsNullOrWhiteSpace(filter.LabelCodeSearch))
            query = query.Where(h => h.HandlingUnitIdentifier != null && h.HandlingUnitIdentifier.Contains(filter.LabelCodeSearch));

        return query;
    }
}
