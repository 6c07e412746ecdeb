/*
 * Loads production states through a shared cache keyed by entity type, operation name, includes
 * and includeDeleted, asking the API hub only when no entry exists; a null hub result becomes an
 * empty list.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionStateService(IApiClient apiClient, IServiceCache cache) : IProductionStateService
{
    public async Task<List<ProductionState>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    private async Task<List<ProductionState>> GetAllCachedAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        var cacheKey = cache.BuildCacheKey<ProductionState>("GetAll", includes, includeDeleted);
        // Both awaits use ConfigureAwait(false), so their continuations do not resume on the
        // caller's synchronization context.
        return await cache.GetOrCreateAsync(cacheKey,
                ct: CancellationToken.None,
                factory: async _ =>
                    await apiClient.Hub.ProductionState_GetAllAsync(includes, includeDeleted)
                        .ConfigureAwait(false) ?? new List<ProductionState>())
            .ConfigureAwait(false);
    }
}
