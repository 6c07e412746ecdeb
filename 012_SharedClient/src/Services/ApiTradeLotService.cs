/*
 * Client-side trade lot service. It reads lots by Id, by code, by page or as a full list through
 * the API hub, and saves through one hub save call followed by a created or updated event. It also
 * passes lot lists to the hub's sync call.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiTradeLotService : ITradeLotService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiTradeLotService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<TradeLot>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TradeLot_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<TradeLot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<TradeLot?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_FindByIdAsync(id, includes);
    }

    public async Task<TradeLot?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.TradeLot_FindByCodeAsync(code, includes);
    }

    public async Task<Guid> SaveAsync(TradeLot tradeLot)
    {
        // Captured before the hub call, so the event type follows the entity as it was sent. A
        // null Id gives a created event and any Id gives an updated event, both keyed by the Id
        // the hub returns.
        bool isNew = tradeLot.Id is null;
        var result = await _apiClient.Hub.TradeLot_SaveAsync(tradeLot);
        
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot, Guid>(result));
        }
        
        return result;
    }

    /// <summary>
    /// Sends the whole list of Lot entities in one hub call and raises no entity event.
    /// </summary>
    public async Task TaskSyncManyAsync(List<Lot> lots)
    {
        await _apiClient.Hub.Lot_SyncManyAsync(lots);
    }
}
