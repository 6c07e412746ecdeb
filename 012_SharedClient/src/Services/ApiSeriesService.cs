/*
 * Exposes series queries and writes by passing each call to the matching Series_ method on
 * _apiClient.Hub and returning the result unchanged. Series can be found by id or by code.
 * Ordering criteria for first, last, next and previous are converted to serializable form before
 * sending. Add, update and delete each raise an entity event in the shared store after the awaited
 * hub call returns, so a failed call raises none. SaveAsync routes to add or update depending on
 * whether the series has an id.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiSeriesService : ISeriesService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiSeriesService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Series?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Series_FindByIdAsync(id, includes);
    }

    public async Task<Series?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Series_FindByCodeAsync(code, includes);
    }

    public async Task<List<Series>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Series_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Series_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Paging accepts a free-text search but no filter object, unlike the Role version. pageNumber
    /// and pageSize are passed through with no range check.
    /// </summary>
    public async Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Series_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<Series?> GetFirstAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Series_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Series?> GetLastAsync(List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Series_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Series?> GetNextAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
    {
        // currentId marks the position, and the same criteria give the order in which the next
        // series is looked up. A null list is sent as null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Series_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Series?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Series_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> AddAsync(Series series)
    {
        var id = await _apiClient.Hub.Series_AddAsync(series);
        // The created event uses the id the hub returned, because a new series has no id before
        // this call.
        _entityEventStore.Raise(new EntityCreatedEvent<Series, Guid>(id));

        return id;
    }

    public async Task<Guid> UpdateAsync(Series series)
    {
        var id = await _apiClient.Hub.Series_UpdateAsync(series);
        _entityEventStore.Raise(new EntityUpdatedEvent<Series, Guid>(id));

        return id;
    }

    public async Task<Guid> SaveAsync(Series series)
    {
        // For example, a series with Id null is added and raises a created event, while one with
        // an Id is updated and raises an updated event.
        if (!series.Id.HasValue)
        {
            return await AddAsync(series);
        }

        return await UpdateAsync(series);
    }

    public async Task<bool> DeleteAsync(Series series)
    {
        var result = await _apiClient.Hub.Series_DeleteAsync(series);
        // The deleted event takes the id from the series itself and is raised whatever bool comes
        // back. series.Id must be set, or Value throws.
        _entityEventStore.Raise(new EntityDeletedEvent<Series, Guid>(series.Id!.Value));

        return result;
    }
}
