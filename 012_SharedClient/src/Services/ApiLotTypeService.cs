/*
 * Reads lot types from the server. Each of the three methods forwards its arguments unchanged to
 * the matching LotType call on the API client's hub and returns that result, keeping no state
 * beyond the client.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiLotTypeService : ILotTypeService
{
    private readonly IApiClient _apiClient;

    public ApiLotTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LotType> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.LotType_FindByIdAsync(id, includes);
    }

    public async Task<List<LotType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LotType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<LotType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LotType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
