/*
 * Client-side BOM service in which each method awaits the same-named BOM_ call on the API client's
 * Hub and returns its result unchanged, with no caching, local validation or event raising in
 * between.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services
{
    public class ApiBOMService : IBOMService
    {
        readonly IApiClient _apiClient;

        public ApiBOMService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<BOM?> FindByIdAsync(Guid id, string[]? includes = null)
            => await _apiClient.Hub.BOM_FindByIdAsync(id, includes);

        public async Task<List<BOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.BOM_GetAllAsync(includes, includeDeleted);

        public async Task<List<BOM>> GetByProductIdAsync(Guid productId, string[]? includes = null)
            => await _apiClient.Hub.BOM_GetByProductIdAsync(productId, includes);

        /// <summary>
        /// Add and update return the Guid the hub reports. Unlike the carrier and customer
        /// services, this service raises no created or updated event.
        /// </summary>
        public async Task<Guid> AddAsync(BOM bom)
            => await _apiClient.Hub.BOM_AddAsync(bom);

        public async Task<Guid> UpdateAsync(BOM bom)
            => await _apiClient.Hub.BOM_UpdateAsync(bom);

        public async Task<bool> DeleteAsync(BOM bom)
            => await _apiClient.Hub.BOM_DeleteAsync(bom);
    }
}
