/*
 * Repository for ProductEggSizeMapping rows with no search fields. It narrows mappings by product,
 * by egg size, or by both.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.DB.Interfaces;

namespace Shared.DB.Repositories;

public class DBProductEggSizeMappingRepository : DBBaseEntityRepository<ProductEggSizeMapping, ProductEggSizeMappingFilter>, IProductEggSizeMappingRepository
{
    public DBProductEggSizeMappingRepository(AppDbContext dbContext) : base(dbContext)
    {
    }

    /// <summary>
    /// A null filter passes both null-conditional tests and returns the query untouched. With both
    /// ids set, only the mapping for that exact pair remains.
    /// </summary>
    protected override IQueryable<ProductEggSizeMapping> ApplyFilters(IQueryable<ProductEggSizeMapping> query, ProductEggSizeMappingFilter? filter)
    {
        if (filter?.ProductId != null)
            query = query.Where(m => m.ProductId == filter.ProductId);
        if (filter?.EggSizeId != null)
            query = query.Where(m => m.EggSizeId == filter.EggSizeId);

        return query;
    }
}
