/*
 * Thin wrapper that asks the API client's Hub for the ids of currently connected terminals and
 * returns that list.
 */
using Shared.Client.Interfaces;

namespace Shared.Client.Services;

public class ApiHubService
{
    private readonly IApiClient _apiClient;
    
    public ApiHubService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<Guid>> GetConnectedTerminalIdsAsync()
    {
        return await _apiClient.Hub.Hub_GetConnectedTerminalIdsAsync();
    }
}
