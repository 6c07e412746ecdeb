/*
 * Implements ILocationService over the hub's Location methods. Reads go straight through, and the
 * first, last, next and previous calls map OrderCriterion<Location> lists to
 * SerializableOrderCriterion before sending. Add, update and delete each raise an entity event in
 * the shared IEntityEventStore once the hub call completes, carrying the id involved. SaveAsync
 * chooses add or update by whether the location has an Id, and a hub call that throws raises no
 * event.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiLocationService : ILocationService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiLocationService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Location> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.Location_FindByIdAsync(id, includes);

    public async Task<List<Location>> GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes = null)
        => await _apiClient.Hub.Location_GetVirtualForEggGraderAsync(eggGraderId, includes);

    public async Task<List<Location>> GetAllAsync(string? search = null, LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Location_GetAllAsync(search, filter, includes, includeDeleted);

    public async Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.Location_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);

    public async Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, LocationFilter? filter = null, string[]? includes = null)
        => await _apiClient.Hub.Location_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);

    /// <summary>
    /// FindById, GetFirst and GetLast are typed non-nullable, while GetNext and GetPrevious return
    /// nullable Location, so callers of the latter two must handle a null result.
    /// </summary>
    public async Task<Location> GetFirstAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        // Converter OrderCriterion<T> para SerializableOrderCriterion
        var serializableOrderCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

        return await _apiClient.Hub.Location_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<Location> GetLastAsync(List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

        return await _apiClient.Hub.Location_GetLastAsync(serializableOrderCriteria, includes);
    }

    public async Task<Location?> GetNextAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

        return await _apiClient.Hub.Location_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Location?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();

        return await _apiClient.Hub.Location_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_AddAsync(location);
        // The created event carries the Guid returned by the hub, because location.Id can be null
        // for a new location.
        _entityEventStore.Raise(new EntityCreatedEvent<Location, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_UpdateAsync(location);
        _entityEventStore.Raise(new EntityUpdatedEvent<Location, Guid>(result));
        return result;
    }

    /// <summary>
    /// A null Id routes to AddAsync and any value routes to UpdateAsync. Each raises its own event,
    /// so SaveAsync raises exactly one.
    /// </summary>
    public async Task<Guid> SaveAsync(Location location)
    {
        if (!location.Id.HasValue)
            return await AddAsync(location);

        return await UpdateAsync(location);
    }

    public async Task<bool> DeleteAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_DeleteAsync(location);
        // Requires location.Id to be set: with a null Id, .Value throws InvalidOperationException
        // after the hub call has already run. When Id is set, the deleted event is raised whatever
        // bool the hub returned.
        _entityEventStore.Raise(new EntityDeletedEvent<Location, Guid>(location.Id!.Value));
        return result;
    }
}
