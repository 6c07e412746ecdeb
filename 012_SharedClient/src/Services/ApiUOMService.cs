/*
 * Forwards every unit-of-measure query and write to the matching UOM_ method on the API client's
 * Hub and returns the hub's result unchanged. Finders and order-aware searches only read. Add,
 * update and delete each raise a created, updated or deleted event on the entity event store once
 * the hub call has returned, so listeners hear of a change only after the server call succeeds.
 * Order criteria are converted to their serializable form before they are sent.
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

public class ApiUOMService : IUOMService
{

  private readonly IApiClient _apiClient;
  /// <summary>
  /// Receives the create, update and delete events raised after write calls; no finder uses it.
  /// </summary>
  private readonly IEntityEventStore _entityEventStore;

  public ApiUOMService(IApiClient apiClient, IEntityEventStore entityEventStore)
  {
    _apiClient = apiClient;
    _entityEventStore = entityEventStore;
  }

  #region Finders

  // Find by id
  public async Task<UOM?> FindByIdAsync(Guid id, string[]? includes = null)
  {
    var i = await _apiClient.Hub.UOM_FindByIdAsync(id, includes);
    return i;
  }

  public async Task<List<UOM>> GetAllAsync(string? search = null, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    var r = await _apiClient.Hub.UOM_GetAllAsync(search, filter, includes, includeDeleted);
    return r;
  }

  public async Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, UomFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
  {
    var r = await _apiClient.Hub.UOM_GetUpdatedSinceAsync(dateTime, filter, includes, includeDeleted);
    return r;
  }

  public async Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, UomFilter? filter = null, string[]? includes = null)
  {
        var r = await _apiClient.Hub.UOM_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return r;
        
    }

    /// <summary>
    /// Fetches every non-deleted unit with no search or filter, then picks the first one flagged
    /// IsSystemBaseUnit here on the client. First throws InvalidOperationException when no unit is
    /// flagged, so this never returns null; if several are flagged, the hub's ordering decides
    /// which one is returned.
    /// </summary>
    public async Task<UOM?> GetSystemBaseUnitAsync(string[]? includes = null)
  {
    var items = await GetAllAsync(includes: includes);
    return items.First(u => u.IsSystemBaseUnit);
  }
  #endregion

  #region Order-aware search

  public async Task<UOM?> GetFirstAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
  {
        // A null criteria list stays null through the ?. chain and is sent as null; otherwise each
        // criterion is converted one to one, keeping its order.
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.UOM_GetFirstAsync(filter, s, includes);
    return i;
  }

  public async Task<UOM?> GetLastAsync(UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
  {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.UOM_GetLastAsync(filter, s, includes);
    return i;
  }

  public async Task<UOM?> GetNextAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
  {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.UOM_GetNextAsync( currentId, filter, s, includes);
    return i;
  }

  public async Task<UOM?> GetPreviousAsync(Guid currentId, UomFilter? filter = null, List<OrderCriterion<UOM>>? orderCriteria = null, string[]? includes = null)
  {
        var s = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        var i = await _apiClient.Hub.UOM_GetPreviousAsync(currentId, filter, s, includes);
    return i;
  }
  #endregion

  #region CRUD

  public async Task<Guid> AddAsync(UOM uom)
  {
    var r = await _apiClient.Hub.UOM_AddAsync(uom);
    // The event carries the Guid the hub returned; if the hub call throws, no event is raised.
    _entityEventStore.Raise<EntityCreatedEvent<UOM, Guid>>(new(r));
    return r;
  }

  public async Task<Guid> UpdateAsync(UOM uom)
  {
    var r = await _apiClient.Hub.UOM_UpdateAsync(uom);
    _entityEventStore.Raise<EntityUpdatedEvent<UOM, Guid>>(new(r));
    return r;
  }

  public async Task<Guid> SaveAsync(UOM uom)
  {
    // A null Id means the unit was never stored, so it is added; any set Id, even Guid.Empty, goes
    // to UpdateAsync.
    if (uom.Id == null)
      return await AddAsync(uom);
    else
      return await UpdateAsync(uom);
  }
  public async Task<bool> DeleteAsync(UOM uom)
  {
    var r = await _apiClient.Hub.UOM_DeleteAsync(uom);
    // Id must be set: Id!.Value throws InvalidOperationException on a null Id, and by then the hub
    // delete has already run. The deleted event is raised whatever bool the hub returned.
    _entityEventStore.Raise<EntityDeletedEvent<UOM, Guid>>(new(uom.Id!.Value));
    return r;
  }
  #endregion
}
