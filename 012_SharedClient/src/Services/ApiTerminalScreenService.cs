/*
 * Gives read-only client access to terminal screens: GetAllAsync passes the includes list and the
 * deleted-records flag to the API hub and returns the hub's list unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalScreenService : ITerminalScreenService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalScreenService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<TerminalScreen>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalScreen_GetAllAsync(includes, includeDeleted);
    }

}
