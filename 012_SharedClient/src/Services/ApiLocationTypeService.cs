/*
 * Reads location types from the server for the client. Each method passes its arguments unchanged
 * to the LocationType call of the same name on the API client's hub and returns that call's
 * result, with no caching, checks or events of its own.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiLocationTypeService : ILocationTypeService
{
    private readonly IApiClient _apiClient;

    public ApiLocationTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LocationType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.LocationType_FindByIdAsync(id, includes);
    }

    public async Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
