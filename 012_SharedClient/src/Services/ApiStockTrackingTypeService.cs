/*
 * Gives read-only access to stock tracking types, either lookup by id or the full list, each
 * passed to the hub and returned as is. The class has no write methods, so it never raises an
 * event into the store it is given.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

public class ApiStockTrackingTypeService : IStockTrackingTypeService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiStockTrackingTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<StockTrackingType?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.StockTrackingType_FindByIdAsync(id, includes);
    }

    public async Task<List<StockTrackingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.StockTrackingType_GetAllAsync(includes, includeDeleted);
    }
}
