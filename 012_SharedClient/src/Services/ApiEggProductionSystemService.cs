using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Provides read-only access to egg production systems. Results are cached
/// via <see cref="IServiceCache"/> to avoid redundant round-trips to the API layer.
/// </summary>
public class ApiEggProductionSystemService : IEggProductionSystemService
{
    private readonly IApiClient _apiClient;
    private readonly IServiceCache _cache;

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiEggProductionSystemService"/> class.
    /// </summary>
    /// <param name="apiClient">The API client used to retrieve egg production systems.</param>
    /// <param name="cache">The service cache holding loaded results.</param>
    public ApiEggProductionSystemService(IApiClient apiClient, IServiceCache cache)
    {
        _apiClient = apiClient;
        _cache = cache;
    }

    /// <inheritdoc />
    public async Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
    }

    /// <inheritdoc />
    public async Task<List<EggProductionSystem>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggProductionSystem_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Returns all egg production systems from the cache, fetching from the API on a cache miss.
    /// </summary>
    /// <param name="includes">Optional related entities to eagerly load in the query.</param>
    /// <param name="includeDeleted">When true, includes soft-deleted records in the results.</param>
    /// <returns>A list of all egg production systems.</returns>
    private async Task<List<EggProductionSystem>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var cacheKey = _cache.BuildCacheKey<EggProductionSystem>("GetAll", includes, includeDeleted);

        return await _cache.GetOrCreateAsync(
            cacheKey,
            factory: async _ =>
            {
                var items = await _apiClient.Hub.EggProductionSystem_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
                return items ?? [];
            }).ConfigureAwait(false);
    }
}
