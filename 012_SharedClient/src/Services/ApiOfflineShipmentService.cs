/*
 * Offline shipment service for the client that forwards lookups by id or barcode, listing and
 * counting to the server through the API client's hub. SaveAsync forwards too, then raises a
 * created or updated entity event in the event store, chosen by whether the shipment had an Id
 * before saving.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiOfflineShipmentService : IOfflineShipmentService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiOfflineShipmentService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<OfflineShipment?> FindByIdAsync(Guid id, string[]? includes = null)
        => await _apiClient.Hub.OfflineShipment_FindByIdAsync(id, includes);

    public async Task<OfflineShipment?> FindByBarcodeAsync(string barcode, string[]? includes = null)
        => await _apiClient.Hub.OfflineShipment_FindByBarcodeAsync(barcode, includes);

    public async Task<List<OfflineShipment>> GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.OfflineShipment_GetAllAsync(search, filter, includes, includeDeleted);

    public async Task<int> GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
        => await _apiClient.Hub.OfflineShipment_GetCountAsync(filter, includeDeleted);

    public async Task<Guid> SaveAsync(OfflineShipment offlineShipping)
    {
        // Read before the save, since the event kind depends on the shipment having no Id yet.
        var isNew = !offlineShipping.Id.HasValue;
        // A throwing call raises no event; the id returned by the server is the one put in the
        // event.
        var result = await _apiClient.Hub.OfflineShipment_SaveAsync(offlineShipping);
        if (isNew)
            _entityEventStore.Raise(new EntityCreatedEvent<OfflineShipment, Guid>(result));
        else
            _entityEventStore.Raise(new EntityUpdatedEvent<OfflineShipment, Guid>(result));
        return result;
    }
}
