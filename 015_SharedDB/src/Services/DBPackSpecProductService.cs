/*
 * Serves PackSpecProduct entities through the shared base entity service, and adds a lookup of
 * every PackSpecProduct row for a given product.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBPackSpecProductService : DBBaseEntityService<PackSpecProduct>, IPackSpecProductService
{
    /// <summary>
    /// Keeps the typed repository so that product-specific queries need no cast.
    /// </summary>
    private readonly IPackSpecProductRepository _packSpecProductRepository;

    public DBPackSpecProductService(AppDbContext dbContext, IPackSpecProductRepository packSpecProductRepository, IEntityEventStore entityEventStore)
        : base(dbContext, packSpecProductRepository, entityEventStore)
    {
        _packSpecProductRepository = packSpecProductRepository;
    }

    public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        // Matches on ProductId, so one product can return several pack spec rows; includes is
        // passed through unchanged.
        return await _packSpecProductRepository.GetByAsync(x => x.ProductId, productId, includes);
    }
}
