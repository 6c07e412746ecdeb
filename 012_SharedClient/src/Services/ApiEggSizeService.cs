/*
 * Forwards egg size queries and saves to the matching EggSize_ methods on the API client's hub,
 * holding no data locally. The first, last, next and previous lookups convert ordering criteria to
 * SerializableOrderCriterion before the call. A single hub save handles both new and existing
 * sizes. SaveAsync then raises either a created or an updated event through the entity event
 * store, depending on whether the size had an Id beforehand. No delete operation is present, so
 * only those two events are raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Provides client-side persistence operations for egg sizes, delegating all requests
/// to the API layer via <see cref="IApiClient"/> and raising entity events on save.
/// </summary>
public class ApiEggSizeService : IEggSizeService
{
    /// <summary>
    /// Every query and save in this class is sent through the hub on this client.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created or updated event raised by SaveAsync.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiEggSizeService"/> class.
    /// </summary>
    /// <param name="apiClient">The API client used for egg size operations.</param>
    /// <param name="entityEventStore">The entity event store used to raise entity lifecycle events.</param>
    public ApiEggSizeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <inheritdoc />
    public async Task<EggSize?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggSize_FindByIdAsync(id, includes);
    }

    /// <inheritdoc />
    public async Task<List<EggSize>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Each call goes to the hub; nothing is cached or filtered here.
        return await _apiClient.Hub.EggSize_GetAllAsync(includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<List<EggSize>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggSize_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<PaginatedResult<EggSize>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        // The paging values and search text are forwarded unchanged, with no range check on
        // pageNumber or pageSize.
        return await _apiClient.Hub.EggSize_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through the ?. operator rather than becoming an empty
        // list.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetFirstAsync(serializableCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetLastAsync(serializableCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        // currentId names the record to step from; the criteria are converted as in GetFirstAsync.
        return await _apiClient.Hub.EggSize_GetNextAsync(currentId, serializableCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<EggSize?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggSize_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<Guid> SaveAsync(EggSize eggSize)
    {
        // Captured before the hub call, so the choice of event reflects the entity as it was
        // passed in, even if the call changes it.
        var isNew = eggSize.Id == null;
        // One hub method handles both insert and update, and it returns the Guid used in the event
        // below.
        var result = await _apiClient.Hub.EggSize_SaveAsync(eggSize);
        // For example, a size with a null Id raises EntityCreatedEvent with the returned Guid,
        // while one with an existing Id raises EntityUpdatedEvent. If the hub call throws, neither
        // event is raised.
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<EggSize, Guid>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggSize, Guid>(result));

        // The Guid returned here comes from the hub, not from the passed entity.
        return result;
    }
}
