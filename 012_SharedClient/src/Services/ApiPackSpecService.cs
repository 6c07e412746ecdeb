/*
 * Client-side pack-spec service that forwards each read and write to the matching PackSpec_ method
 * on the API client's hub and returns the hub's result unchanged. Reads pass includes, paging,
 * search text and the includeDeleted flag straight through. The four navigation reads first turn
 * typed order criteria into their serializable form. Writes call the hub first and then raise a
 * created, updated or deleted entity event on the shared event store, so no event is raised when
 * the hub call throws.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;
public class ApiPackSpecService : IPackSpecService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<PackSpec> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_FindByIdAsync(id, includes);
    }


    public async Task<PackSpec> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_FindByCodeAsync(code, includes);
    }


    public async Task<List<PackSpec>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetAllAsync(includes, includeDeleted);
    }


    public async Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }


    public async Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.PackSpec_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<PackSpec?> GetFirstAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through ?. and reaches the hub as null, while an empty
        // list becomes an empty serializable list; each criterion maps to one serializable
        // criterion in the same list order.
        var serializableOrderCriteria = orderCriteria
            ?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<PackSpec>(oc))
            .ToList();

        return await _apiClient.Hub.PackSpec_GetFirstAsync(serializableOrderCriteria, includes);
    }

    public async Task<PackSpec?> GetLastAsync(List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria
            ?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<PackSpec>(oc))
            .ToList();

        return await _apiClient.Hub.PackSpec_GetLastAsync(serializableOrderCriteria, includes);
    }

    /// <summary>
    /// The hub receives currentId with the criteria and works out which entity follows it;
    /// GetPreviousAsync below does the same in the other direction.
    /// </summary>
    public async Task<PackSpec?> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria
            ?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<PackSpec>(oc))
            .ToList();

        return await _apiClient.Hub.PackSpec_GetNextAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<PackSpec?> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableOrderCriteria = orderCriteria
            ?.Select(oc => SerializableOrderCriterion.FromOrderCriterion<PackSpec>(oc))
            .ToList();

        return await _apiClient.Hub.PackSpec_GetPreviousAsync(currentId, serializableOrderCriteria, includes);
    }

    public async Task<Guid> AddAsync(PackSpec packSpec)
    {
        // The created event carries the Id the hub returned, since the entity passed in may have
        // no Id yet.
        Guid result = await _apiClient.Hub.PackSpec_AddAsync(packSpec);
        _entityEventStore.Raise(new EntityCreatedEvent<PackSpec, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(PackSpec packSpec)
    {
        Guid result = await _apiClient.Hub.PackSpec_UpdateAsync(packSpec);
        _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec, Guid>(result));
        return result;
    }

    public async Task<Guid> SaveAsync(PackSpec packSpec)
    {
        // A null Id marks an entity not yet stored and goes through AddAsync; any other Id goes
        // through UpdateAsync, so each path raises its own event.
        if (packSpec.Id is null)
        {
            return await this.AddAsync(packSpec);
        }
        return await this.UpdateAsync(packSpec);
    }

    public async Task<bool> DeleteAsync(PackSpec packSpec)
    {
        bool result = await _apiClient.Hub.PackSpec_DeleteAsync(packSpec);
        // The deleted event is raised whether the hub returned true or false; Id must be set,
        // because .Value throws InvalidOperationException on a null Id, and by then the hub call
        // has already run.
        _entityEventStore.Raise(new EntityDeletedEvent<PackSpec, Guid>(packSpec.Id!.Value));
        return result;
    }
}
