/*
 * Loads every egg grade through the hub, passing the include list and deleted-row flag straight
 * through; nothing is written and no event is raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiEggGradeService : IEggGradeService
{
    private readonly IApiClient _apiClient;

    public ApiEggGradeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrade_GetAllAsync(includes, includeDeleted);
    }
}
