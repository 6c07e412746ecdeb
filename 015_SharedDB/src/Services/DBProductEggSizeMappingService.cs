/*
 * Entity service for product egg size mappings that adds to the base service a lookup of one
 * product's mappings.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBProductEggSizeMappingService : DBBaseEntityService<ProductEggSizeMapping, ProductEggSizeMappingFilter>, IProductEggSizeMappingService
{
    private readonly IProductEggSizeMappingRepository _productEggSizeMappingRepository;

    public DBProductEggSizeMappingService(AppDbContext dbContext, IProductEggSizeMappingRepository productEggSizeMappingRepository, IEntityEventStore entityEventStore)
        : base(dbContext, productEggSizeMappingRepository, entityEventStore)
    {
        _productEggSizeMappingRepository = productEggSizeMappingRepository;
    }

    /// <summary>
    /// This filters on ProductId through the repository's generic GetByAsync. It passes the
    /// includes on so callers choose which navigations are loaded.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _productEggSizeMappingRepository.GetByAsync(x => x.ProductId, productId, includes);
    }
}
