/*
 * Gives access through the hub to mappings between egg graders and production systems. The queries
 * cover all mappings, those changed since a given time, one by id, or those of one egg grader.
 * Writes are separate add, update and delete calls. Each write awaits the hub first and then
 * awaits the matching event on the entity event store, so an exception from the hub leaves the
 * store without an event. There is no combined save, so callers must choose add or update
 * themselves.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IEggGraderProductionSystemMappingService.
/// </summary>
public class ApiEggGraderProductionSystemMappingService : IEggGraderProductionSystemMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductionSystemMappingService(
        IApiClient apiClient,
        IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProductionSystemMapping>> GetAllAsync(
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// The result is nullable, so callers must handle a mapping that is not returned.
    /// </summary>
    public async Task<EggGraderProductionSystemMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(
        Guid eggGraderId,
        string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    /// <summary>
    /// Creates a new eggGraderProductionSystemMapping.
    /// </summary>
    /// <param name="eggGraderProductionSystemMapping">The eggGraderProductionSystemMapping to create.</param>
    /// <returns>The ID of the created eggGraderProductionSystemMapping.</returns>
    public async Task<Guid> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var id = await _apiClient.Hub.EggGraderProductionSystemMapping_AddAsync(eggGraderProductionSystemMapping);
        // The created event carries the id returned by the hub rather than one read from the
        // passed mapping.
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProductionSystemMapping, Guid>(id));
        return id;
    }

    /// <summary>
    /// Updates an existing eggGraderProductionSystemMapping.
    /// </summary>
    /// <param name="eggGraderProductionSystemMapping">The eggGraderProductionSystemMapping to update.</param>
    /// <returns>The ID of the updated eggGraderProductionSystemMapping.</returns>
    public async Task<Guid> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var id = await _apiClient.Hub.EggGraderProductionSystemMapping_UpdateAsync(eggGraderProductionSystemMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProductionSystemMapping, Guid>(id));
        return id;
    }

    /// <summary>
    /// Deletes an eggGraderProductionSystemMapping.
    /// </summary>
    /// <param name="eggGraderProductionSystemMapping">The eggGraderProductionSystemMapping to delete.</param>
    /// <returns>True if deletion was successful.</returns>
    public async Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
    {
        var result = await _apiClient.Hub.EggGraderProductionSystemMapping_DeleteAsync(eggGraderProductionSystemMapping);
        // The event uses the mapping's own Id, since the hub returns only a flag. A mapping
        // without an Id makes Value throw after the delete has run. The event is raised whether
        // the flag is true or false.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProductionSystemMapping, Guid>(eggGraderProductionSystemMapping.Id!.Value));
        return result;
    }
}
