/*
 * Reads pack specification products from the server by forwarding each call, with its arguments
 * unchanged, to the matching PackSpecProduct call on the API client's hub.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecProductService : IPackSpecProductService
{
    private readonly IApiClient _apiClient;

    public ApiPackSpecProductService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpecProduct_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The product id goes to the hub as it is; no filtering or sorting happens here.
    /// </summary>
    public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpecProduct_GetByProductIdAsync(productId, includes);
    }

    public async Task<List<PackSpecProduct>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpecProduct_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
