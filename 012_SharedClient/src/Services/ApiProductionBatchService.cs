/*
 * Client service for production batches that reads one or many batches from the hub and saves them
 * through a single hub call. Saving decides after the call whether to raise a created or an
 * updated event on the shared store, and awaits that event before returning the hub's Id.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;
public class ApiProductionBatchService : IProductionBatchService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductionBatchService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ProductionBatch> FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductionBatch_FindByIdAsync(productionBatchId, includes);
    }

    public async Task<List<ProductionBatch>> GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductionBatch_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<Guid> SaveAsync(ProductionBatch productionBatch)
    {
        // Checked before the hub call so the choice of event rests on the batch as it was sent,
        // not on anything that may change during the save.
        bool isNew = productionBatch.Id is null;
        Guid result = await _apiClient.Hub.ProductionBatch_SaveAsync(productionBatch);
        // A batch sent without an Id raises a created event with the new Id; one sent with an Id
        // raises an updated event.
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<ProductionBatch, Guid>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch, Guid>(result));
        }
        return result;
    }
}
