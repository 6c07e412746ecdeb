/*
 * Returns product types through a shared service cache, calling the hub only when no entry exists
 * for the given arguments and caching an empty list when the hub returns null.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Client.Interfaces;

namespace Shared.Client.Services
{
    // Service implementation for handling ProductTypes on client side
    //==============================================================
    public class ApiProductTypeService(IApiClient apiClient, IServiceCache cache) : IProductTypeService
    {
        private readonly IApiClient _apiClient = apiClient;
        private readonly IServiceCache _cache = cache;

        /// <inheritdoc />
        public async Task<List<ProductType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // ToList hands the caller a new list, so adding or removing items on it leaves the
            // cached list as it was.
            return (await GetAllCachedAsync(includes, includeDeleted)).ToList();
        }

        /// <summary>
        /// Busca cacheada de todos os tipos de produto.
        /// </summary>
        private async Task<List<ProductType>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            // The key combines the operation name with includes and includeDeleted, so each
            // combination is cached on its own; for example, includeDeleted true and false give
            // two separate entries.
            var key = _cache.BuildCacheKey<ProductType>("GetAll", includes, includeDeleted);
            return await _cache.GetOrCreateAsync(
                    key,
                    factory: async _ => await _apiClient.Hub.ProductType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false) ?? [],
                    ct: CancellationToken.None)
                .ConfigureAwait(false);
        }
    }
}
