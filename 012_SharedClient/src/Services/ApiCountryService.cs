/*
 * Client-side country service that answers both queries from one cached list per includes and
 * includeDeleted combination, with the list fetched from the hub through the cache's factory.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services
{
    public class ApiCountryService : ICountryService
    {
        private readonly IApiClient _apiClient;
        private readonly IServiceCache _cache;

        public ApiCountryService(IApiClient apiClient, IServiceCache cache)
        {
            _apiClient = apiClient;
            _cache = cache;
        }

        /// <summary>
        /// ToList copies the cached list, so callers can change the returned list without altering
        /// the cached one.
        /// </summary>
        public async Task<List<Country>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => (await GetAllCachedAsync(includes, includeDeleted)).ToList();

        /// <summary>
        /// Searches the list cached without deleted entries and matches Iso2 exactly and
        /// case-sensitively. If nothing matches, it returns null.
        /// </summary>
        public async Task<Country?> FindByIso2Async(string iso2, string[]? includes = null)
            => (await GetAllCachedAsync(includes)).FirstOrDefault(ds => ds.Iso2 == iso2);

        private async Task<List<Country>> GetAllCachedAsync(string[]? includes = null, bool includeDeleted = false)
        {
            string key = _cache.BuildCacheKey<Country>("GetAll", includes, includeDeleted);

            // A null reply from the hub becomes an empty list, so the factory never hands null to
            // the cache.
            return await _cache.GetOrCreateAsync(
                key,
                ttl: null,
                factory: async _ =>
                    await _apiClient.Hub.Country_GetAllAsync(includes, includeDeleted).ConfigureAwait(false)
                    ?? [ ]).ConfigureAwait(false);
        }
    }
}
