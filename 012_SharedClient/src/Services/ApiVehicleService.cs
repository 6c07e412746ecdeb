/*
 * Implements the vehicle service by forwarding each call to the matching Vehicle_ method on the
 * API client's SignalR hub. Read methods return the hub's result unchanged. Write methods first
 * await the hub call and then raise an entity event on the event store, so listeners hear of a
 * change only after the server call has completed. If the hub call throws, no event is raised.
 * Ordering lookups convert each order criterion to a serializable form before sending it.
 */
using Shared.Client.Interfaces;
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiVehicleService : IVehicleService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created, updated, deleted and batch-changed events raised after each write
    /// reaches the hub.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiVehicleService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<Vehicle>> GetAllAsync(
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.Vehicle_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<Vehicle>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        return await _apiClient.Hub.Vehicle_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Vehicle>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search = null,
        string[]? includes = null)
    {
        return await _apiClient.Hub.Vehicle_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Vehicle?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Vehicle_FindByIdAsync(id, includes);
    }

    public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, string[]? includes = null)
    {
        return await _apiClient.Hub.Vehicle_FindByLicensePlateAsync(licensePlate, includes);
    }

    public async Task<Vehicle?> GetFirstAsync(
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null)
    {
        // Order criteria are converted to their serializable form for the hub call, and a null
        // list stays null. The same conversion is repeated in the last, next and previous lookups.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Vehicle?> GetLastAsync(
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Vehicle?> GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Vehicle?> GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Vehicle>>? orderCriteria = null,
        string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Vehicle_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(Vehicle vehicle)
    {
        var result = await _apiClient.Hub.Vehicle_AddAsync(vehicle);
        // The event carries the id the hub returned rather than the vehicle's own Id, which
        // SaveAsync sends here only when it is null.
        await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(Vehicle vehicle)
    {
        var result = await _apiClient.Hub.Vehicle_UpdateAsync(vehicle);
        await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(Vehicle vehicle)
    {
        // A vehicle whose Id is null is treated as new and added; any vehicle with an Id goes
        // through update.
        return vehicle.Id == null ? await AddAsync(vehicle) : await UpdateAsync(vehicle);
    }

    public async Task<bool> DeleteAsync(Vehicle vehicle)
    {
        var result = await _apiClient.Hub.Vehicle_DeleteAsync(vehicle);
        // The event uses the vehicle's own Id, so Id must be set. A null Id throws here, after the
        // hub delete has already been sent. The event is raised whatever bool the hub returned.
        await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle, Guid>(vehicle.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Vehicle> vehicles)
    {
        var saveManyResult = await _apiClient.Hub.Vehicle_SaveManyAsync(vehicles);
        // A single batch event lists the created and updated ids from the hub result, with the
        // deleted ids passed as an empty array.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle, Guid>(saveManyResult.CreatedIds, saveManyResult.UpdatedIds, Array.Empty<Guid>()));
        return saveManyResult;
    }
}
