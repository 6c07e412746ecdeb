/*
 * Repository for ProductHandlingUnitTypeMapping rows with no search fields. It narrows mappings by
 * product, by handling unit type, or by both.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBProductHandlingUnitTypeMappingRepository : DBBaseEntityRepository<ProductHandlingUnitTypeMapping, ProductHandlingUnitTypeMappingFilter>, IProductHandlingUnitTypeMappingRepository
{
    public DBProductHandlingUnitTypeMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// Each id is applied independently, and a null filter or null id skips that step. Setting both
    /// ids leaves only the mapping for that exact product and handling unit type pair.
    /// </summary>
    protected override IQueryable<ProductHandlingUnitTypeMapping> ApplyFilters(IQueryable<ProductHandlingUnitTypeMapping> query, ProductHandlingUnitTypeMappingFilter? filter)
    {
        if (filter?.ProductId != null)
            query = query.Where(m => m.ProductId == filter.ProductId);
        if (filter?.HandlingUnitTypeId != null)
            query = query.Where(m => m.HandlingUnitTypeId == filter.HandlingUnitTypeId);

        return query;
    }
}
