/*
 * Forwards every egg producer site query and write to the matching EggProducerSite_ method on the
 * API client's hub, holding no data locally. The first, last, next and previous lookups convert
 * their ordering criteria to SerializableOrderCriterion before the hub call. Write methods await
 * the hub call first and only then raise a created, updated or deleted event through the entity
 * event store, so no event is raised if the call throws. SaveAsync chooses between AddAsync and
 * UpdateAsync by whether the entity already has an Id.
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

/// <summary>
/// Provides client-side persistence operations for egg producer sites, delegating all requests
/// to the API layer via <see cref="IApiClient"/> and raising entity events on save and delete.
/// </summary>
public class ApiEggProducerSiteService : IEggProducerSiteService
{
    /// <summary>
    /// Every read and write in this class goes through the hub on this client.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the lifecycle events raised by AddAsync, UpdateAsync and DeleteAsync.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiEggProducerSiteService"/> class.
    /// </summary>
    /// <param name="apiClient">The API client used to execute service methods.</param>
    /// <param name="entityEventStore">The entity event store used to raise entity lifecycle events.</param>
    public ApiEggProducerSiteService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <inheritdoc/>
    public async Task<List<EggProducerSite>> GetAllAsync(string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        // The search text, filter, includes and deleted-record flag go to the hub as given, with
        // no checks or changes here.
        return await _apiClient.Hub.EggProducerSite_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <inheritdoc/>
    public async Task<PaginatedResult<EggProducerSite>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, EggProducerSiteFilter? filter = null, string[]? includes = null)
    {
        // pageNumber and pageSize are not range-checked here, so any values reach the hub
        // unchanged.
        return await _apiClient.Hub.EggProducerSite_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    /// <inheritdoc/>
    public async Task<List<EggProducerSite>> GetUpdatedSinceAsync(DateTime dateTime, EggProducerSiteFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggProducerSite_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.EggProducerSite_FindByIdAsync(id, includes);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.EggProducerSite_FindByCodeAsync(code, includes);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> GetFirstAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
    {
        // A null criteria list stays null through the ?. operator rather than becoming an empty
        // list, so the hub receives null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggProducerSite_GetFirstAsync(serializableCriteria, includes);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> GetLastAsync(List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggProducerSite_GetLastAsync(serializableCriteria, includes);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> GetNextAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
    {
        // currentId names the record to step from, and its criteria are converted the same way as
        // in GetFirstAsync.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggProducerSite_GetNextAsync(currentId, serializableCriteria, includes);
    }

    /// <inheritdoc/>
    public async Task<EggProducerSite?> GetPreviousAsync(Guid currentId, List<OrderCriterion<EggProducerSite>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.EggProducerSite_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    /// <inheritdoc/>
    public async Task<Guid> AddAsync(EggProducerSite eggProducerSite)
    {
        var result = await _apiClient.Hub.EggProducerSite_AddAsync(eggProducerSite);
        // The event carries the Guid the hub returned rather than any Id on the passed entity, and
        // it is raised only after the hub call has completed.
        await _entityEventStore.Raise(new EntityCreatedEvent<EggProducerSite, Guid>(result));
        return result;
    }

    /// <inheritdoc/>
    public async Task<Guid> UpdateAsync(EggProducerSite eggProducerSite)
    {
        var result = await _apiClient.Hub.EggProducerSite_UpdateAsync(eggProducerSite);
        // As in AddAsync, the event uses the Guid returned by the hub and is skipped if the hub
        // call throws.
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggProducerSite, Guid>(result));
        return result;
    }

    /// <inheritdoc/>
    public async Task<Guid> SaveAsync(EggProducerSite eggProducerSite)
    {
        // For example, a new site whose Id is null goes through AddAsync and raises
        // EntityCreatedEvent. A site with an Id goes through UpdateAsync and raises
        // EntityUpdatedEvent.
        if (eggProducerSite.Id == null) return await AddAsync(eggProducerSite);

        return await UpdateAsync(eggProducerSite);
    }

    /// <inheritdoc/>
    public async Task<bool> DeleteAsync(EggProducerSite eggProducerSite)
    {
        // The deleted event below is raised whatever bool the hub returns, so a false result still
        // produces it.
        var result = await _apiClient.Hub.EggProducerSite_DeleteAsync(eggProducerSite);
        // Id must be set. The ! only silences the compiler, so a null Id makes .Value throw
        // InvalidOperationException here, after the hub delete has already run.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggProducerSite, Guid>(eggProducerSite.Id!.Value));
        return result;
    }
}
