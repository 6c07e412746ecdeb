/*
 * Returns production run supply statuses through a shared cache that calls the API hub only to
 * fill a missing entry.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionRunSupplyStatusService(IApiClient apiClient, IServiceCache cache)
    : IProductionRunSupplyStatusService
{
    public async Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<ProductionRunSupplyStatus>> GetAllCachedAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        // The key combines the entity type, the "GetAll" name, includes and includeDeleted.
        var cacheKey = cache.BuildCacheKey<ProductionRunSupplyStatus>("GetAll", includes, includeDeleted);
        // The factory turns a null hub result into an empty list, and CancellationToken.None means
        // the fetch cannot be cancelled from here.
        return await cache.GetOrCreateAsync(cacheKey,
                ct: CancellationToken.None,
                factory: async _ =>
                    await apiClient.Hub.ProductionRunSupplyStatus_GetAllAsync(includes, includeDeleted)
                        .ConfigureAwait(false) ?? new List<ProductionRunSupplyStatus>())
            .ConfigureAwait(false);
    }
}
