/*
 * Reads egg grader types from the hub, passing includes and the deleted-row flag straight through:
 * the full list, those changed since a given time, or a single one by id. No method writes or
 * raises an event. FindByIdAsync returns a nullable result, so callers must handle a type the hub
 * does not return.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IEggGraderTypeService.
/// </summary>
public class ApiEggGraderTypeService : IEggGraderTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderTypeService(
        IApiClient apiClient,
        IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderType>> GetAllAsync(
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderType>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<EggGraderType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderType_FindByIdAsync(id, includes);
    }
}
