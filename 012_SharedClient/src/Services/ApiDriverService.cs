/*
 * Gives client code access to Driver records by forwarding each query and write to the remote hub
 * exposed by the API client and returning its result unchanged. Each write calls the hub first and
 * then raises a created, updated, deleted or batch-changed event on the entity event store.
 * Listeners therefore learn of a change only after the hub call has returned, and a hub call that
 * throws raises no event. The navigation queries (first, last, next, previous) convert their
 * ordering criteria into a serializable form before sending them.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IDriverService.
/// </summary>
public class ApiDriverService : IDriverService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDriverService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Driver> FindByIdAsync(Guid seriesId, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByIdAsync(seriesId, includes);
    }

    public async Task<Driver> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_FindByCodeAsync(code, includes);
    }

    public async Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Driver_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Driver_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Driver> GetFirstAsync(List<Shared.Common.ValueObjects.OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        // Each criterion is converted in list order, so sort priority is kept. A null list stays
        // null through the ?. and is passed to the hub as null rather than as an empty list.
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Driver> GetLastAsync(List<Shared.Common.ValueObjects.OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetLastAsync(serializableOrderCriteria, includes);
    }

    public async Task<Driver> GetNextAsync(Guid currentId, List<Shared.Common.ValueObjects.OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Driver> GetPreviousAsync(Guid currentId, List<Shared.Common.ValueObjects.OrderCriterion<Driver>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Driver_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Driver driver)
    {
        var id = await _apiClient.Hub.Driver_AddAsync(driver);
        _entityEventStore.Raise(new EntityCreatedEvent<Driver, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(Driver driver)
    {
        var id = await _apiClient.Hub.Driver_UpdateAsync(driver);
        _entityEventStore.Raise(new EntityUpdatedEvent<Driver, Guid>(id));
        return id;
    }

    /// <summary>
    /// Picks the write from whether the driver already has an Id. With no Id it goes through
    /// AddAsync and raises a created event; with an Id it goes through UpdateAsync and raises an
    /// updated event. Either way, exactly one event is raised, by the method it delegates to.
    /// </summary>
    public async Task<Guid> SaveAsync(Driver driver)
    {
        if (!driver.Id.HasValue)
        {
            return await AddAsync(driver);
        }
        return await UpdateAsync(driver);
    }

    public async Task<bool> DeleteAsync(Driver driver)
    {
        var result = await _apiClient.Hub.Driver_DeleteAsync(driver);
        // The driver must carry an Id. If it has none, Value throws here after the hub delete has
        // already run, and no deleted event is raised.
        _entityEventStore.Raise(new EntityDeletedEvent<Driver, Guid>(driver.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Driver> drivers)
    {
        var result = await _apiClient.Hub.Driver_SaveManyAsync(drivers);
        // One event covers the whole batch, built from the created and updated ids the hub
        // reports. The deleted list is always empty, so a batch save never reports a deletion.
        _entityEventStore.Raise(new EntitiesChangedEvent<Driver, Guid>(result.CreatedIds, result.UpdatedIds, Array.Empty<Guid>()));
        return result;
    }
}
