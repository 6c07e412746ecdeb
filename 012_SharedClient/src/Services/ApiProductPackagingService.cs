/*
 * Reads product packaging through the API client's hub. Each method awaits the matching hub call
 * and returns its list unchanged, with no caching and no entity events raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiProductPackagingService(IApiClient apiClient) : IProductPackagingService
{
    public async Task<List<ProductPackaging>> GetAllAsync(string[]? includes = null,
        bool includeDeleted = false)
    {
        return await apiClient.Hub.ProductPackaging_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<ProductPackaging>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null,
        bool includeDeleted = false)
    {
        return await apiClient.Hub.ProductPackaging_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
