/*
 * Client-side service for handling-unit types that forwards each query and write to the matching
 * HandlingUnitType_ call on the API client's Hub. Plain reads return the hub result unchanged. The
 * first, last, next and previous lookups convert typed ordering criteria into serializable ones
 * before the call. Add, update and delete raise a created, updated or deleted entity event on the
 * injected event store after the hub call has finished. SaveAsync chooses between add and update
 * from the entity's Id.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiHandlingUnitTypeService : IHandlingUnitTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiHandlingUnitTypeService(IApiClient apiClient,IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }
	
    public async Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) 
    {
        return await _apiClient.Hub.HandlingUnitType_GetAllAsync(includes, includeDeleted);
    }
	
    public async Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize,
        string? search = null, string[]? includes = null) 
    {
        // Page number and page size are passed on unchecked, so their valid range and base are
        // whatever the hub call accepts.
        return await _apiClient.Hub.HandlingUnitType_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }
    
    public async Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) 
    {
        return await _apiClient.Hub.HandlingUnitType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
	
    public async Task<HandlingUnitType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.HandlingUnitType_FindByIdAsync(id, includes);
    }
	
    public async Task<HandlingUnitType?> GetFirstAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        // A null list stays null via ?. and is sent as null. A non-null list is mapped one
        // criterion at a time in its original order, so an empty list is sent as empty.
        var serializableCriteria = orderCriteria?.Select(oc => 
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetFirstAsync(serializableCriteria, includes);
    }
	
    public async Task<HandlingUnitType?> GetLastAsync(List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => 
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetLastAsync(serializableCriteria, includes);
    }
    
    public async Task<HandlingUnitType?> GetNextAsync(Guid currentId,
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => 
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetNextAsync(currentId, serializableCriteria, includes);
    }
	
    public async Task<HandlingUnitType?> GetPreviousAsync(Guid currentId,
        List<OrderCriterion<HandlingUnitType>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => 
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.HandlingUnitType_GetPreviousAsync(currentId, serializableCriteria, includes);
    }
	
    // CUD Operations
    public async Task<Guid> AddAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _apiClient.Hub.HandlingUnitType_AddAsync(handlingUnitType);
        // The event carries the id the hub returned. If the awaited call throws, nothing is
        // raised.
        _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }
    
    public async Task<Guid> UpdateAsync(HandlingUnitType handlingUnitType)
    {
        var id = await _apiClient.Hub.HandlingUnitType_UpdateAsync(handlingUnitType);
        // The updated event uses the id the hub hands back, not the Id read from the entity.
        _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType, Guid>(id));
        return id;
    }

    public async Task<Guid> SaveAsync(HandlingUnitType handlingUnitType)
    {
        // For example, a type with a null Id is added and the new id is returned with a created
        // event. A type whose Id is already set is updated instead and raises an updated event.
        if (handlingUnitType.Id == null)
            return await AddAsync(handlingUnitType);
        return await UpdateAsync(handlingUnitType);
    }

    public async Task<bool> DeleteAsync(HandlingUnitType handlingUnitType)
    {
        var success = await _apiClient.Hub.HandlingUnitType_DeleteAsync(handlingUnitType);
        // The Id must be non-null: a null Id makes .Value throw, but only after the hub delete has
        // already run. The deleted event is raised whatever boolean the hub returned.
        _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType, Guid>(handlingUnitType.Id!.Value));
        return success;
    }
}
