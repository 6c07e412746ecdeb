/*
 * Client-side terminal service that hands every query and write to the API hub of the injected
 * client. Read methods return the hub's result as is. The ordered navigation methods first turn
 * their ordering criteria into serializable form. Writes call the hub and then raise a created,
 * updated or deleted event, keyed by Id, in the shared entity event store. SaveAsync picks add or
 * update by whether the terminal already has an Id.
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

public class ApiTerminalService : ITerminalService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Shared event store. Each write method raises one event here, after its hub call has
    /// returned.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiTerminalService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Terminal?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_FindByIdAsync(id, includes);
    }

    public async Task<Terminal?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_FindByCodeAsync(code, includes);
    }
    public async Task<List<Terminal>> GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Terminal_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }

    public async Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Terminal_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Terminal_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Terminal?> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        // Each OrderCriterion is mapped through SerializableOrderCriterion.FromOrderCriterion
        // before the hub call. A null list stays null through the ?. operator, and an empty list
        // becomes an empty list. GetLast, GetNext and GetPrevious repeat this same mapping.
        var serializableCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Terminal?> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetLastAsync(serializableCriteria, includes);
    }

    /// <summary>
    /// currentId names the terminal to step from. The converted criteria set the order in which the
    /// neighbour is looked up.
    /// </summary>
    public async Task<Terminal?> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Terminal?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc =>
            SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Terminal_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(Terminal terminal)
    {
        var id = await _apiClient.Hub.Terminal_AddAsync(terminal);
        // The event is raised only after the awaited hub call returns, so an add that throws
        // raises nothing. The event carries the Id the hub returned.
        _entityEventStore.Raise(new EntityCreatedEvent<Terminal, Guid>(id));
        return id;
    }

    public async Task<Guid> UpdateAsync(Terminal terminal)
    {
        var id = await _apiClient.Hub.Terminal_UpdateAsync(terminal);
        _entityEventStore.Raise(new EntityUpdatedEvent<Terminal, Guid>(id));
        return id;
    }

    /// <summary>
    /// A null Id marks a terminal not yet stored, so it goes to AddAsync; any other Id goes to
    /// UpdateAsync. For example, a new terminal with a null Id yields an EntityCreatedEvent holding
    /// the Id the hub assigned.
    /// </summary>
    public async Task<Guid> SaveAsync(Terminal terminal)
    {
        if (terminal.Id is null)
        {
            return await AddAsync(terminal);
        }

        return await UpdateAsync(terminal);
    }
    public async Task<bool> DeleteAsync(Terminal terminal)
    {
        var result = await _apiClient.Hub.Terminal_DeleteAsync(terminal);
        // The deleted event is raised whatever bool the hub returned. It is keyed by the passed
        // terminal's Id, which must be set because Value is read behind the null-forgiving
        // operator.
        _entityEventStore.Raise(new EntityDeletedEvent<Terminal, Guid>(terminal.Id!.Value));
        return result;
    }
}
