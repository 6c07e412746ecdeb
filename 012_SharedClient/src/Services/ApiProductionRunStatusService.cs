/*
 * Serves production run statuses from a shared cache, fetching the whole list from the API hub
 * only when the cache has no entry for the key.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionRunStatusService(IApiClient apiClient, IServiceCache cache)
    : IProductionRunStatusService
{
    public async Task<List<ProductionRunStatus>> GetAllAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        // ToList gives each caller a new list, so adding or removing items does not alter the list
        // the cache returns.
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<ProductionRunStatus>> GetAllCachedAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        var cacheKey = cache.BuildCacheKey<ProductionRunStatus>("GetAll", includes, includeDeleted);
        return await cache.GetOrCreateAsync(cacheKey,
                ct: CancellationToken.None,
                factory: async _ =>
                    await apiClient.Hub.ProductionRunStatus_GetAllAsync(includes, includeDeleted)
                        .ConfigureAwait(false) ?? new List<ProductionRunStatus>())
            .ConfigureAwait(false);
    }
}
