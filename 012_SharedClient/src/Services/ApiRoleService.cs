/*
 * Exposes role queries and writes by passing each call to the matching Role_ method on
 * _apiClient.Hub and returning its result unchanged. Ordering criteria are turned into
 * serializable form before they are sent. Add, update and delete raise an entity event in the
 * shared event store only after the awaited hub call returns, so a call that throws raises no
 * event. SaveAsync chooses between add and update from whether the role already has an id.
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

public class ApiRoleService : IRoleService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Shared event sink that receives created, updated and deleted events carrying the affected
    /// role id.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiRoleService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<Role>> GetAllAsync(string? search = null, RoleFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Role_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Role>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Role_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Role?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Role_FindByIdAsync(id, includes);
    }

    public async Task<PaginatedResult<Role>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, RoleFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Role_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Role?> GetFirstAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
    {
        // A null list stays null through the ?. operator and an empty list is sent as an empty
        // list. Select keeps the caller's order, so the first criterion still has the highest
        // precedence.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Role_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Role?> GetLastAsync(List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Role_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Role?> GetNextAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Role_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Role?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Role>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Role_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(Role rol)
    {
        var id = await _apiClient.Hub.Role_AddAsync(rol);
        // Raised only once the hub has returned, so the event carries the id the hub returned
        // rather than anything read from rol.
        _entityEventStore.Raise(new EntityCreatedEvent<Role, Guid>(id));

        return id;
    }

    public async Task<Guid> UpdateAsync(Role rol)
    {
        var id = await _apiClient.Hub.Role_UpdateAsync(rol);
        _entityEventStore.Raise(new EntityUpdatedEvent<Role, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(Role rol)
    {
        // A role without an Id is treated as new. For example, Id null goes to AddAsync and raises
        // a created event, while a set Id goes to UpdateAsync and raises an updated event.
        if (!rol.Id.HasValue)
        {
            return await AddAsync(rol);
        }

        return await UpdateAsync(rol);
    }

    public async Task<bool> DeleteAsync(Role rol)
    {
        var result = await _apiClient.Hub.Role_DeleteAsync(rol);
        // The event uses the id already on rol and is raised whatever bool the hub returned.
        // rol.Id must be set, since Value on an empty Guid? throws.
        _entityEventStore.Raise(new EntityDeletedEvent<Role, Guid>(rol.Id!.Value));

        return result;
    }
}
