/*
 * Gives read-only access to terminal types: GetAllAsync forwards the includes list and the
 * deleted-records flag to the API hub and returns its list.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalTypeService : ITerminalTypeService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<TerminalType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalType_GetAllAsync(includes, includeDeleted);
    }

}
