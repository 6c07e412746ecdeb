/*
 * Exposes the full list of egg defects by passing the include list and deleted-row flag to the
 * hub's query; it offers no writes and raises no events.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IEggDefectService.
/// </summary>
public class ApiEggDefectService : IEggDefectService
{
    private readonly IApiClient _apiClient;

    public ApiEggDefectService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggDefect_GetAllAsync(includes, includeDeleted);
    }
}
