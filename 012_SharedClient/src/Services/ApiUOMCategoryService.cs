/*
 * Gives read-only client access to UOM categories through the API hub. GetAllAsync returns the
 * full list, and GetUpdatedSinceAsync returns the categories changed since the given time. Both
 * pass the includes list and the deleted-records flag straight through.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiUOMCategoryService : IUOMCategoryService
{
    private readonly IApiClient _apiClient;

    public ApiUOMCategoryService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<UOMCategory>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOMCategory_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<UOMCategory>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.UOMCategory_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

}
