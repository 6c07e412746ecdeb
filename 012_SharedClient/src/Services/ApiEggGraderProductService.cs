/*
 * Reads egg grader products from the hub, either all of them or those of one egg grader, and sends
 * saves, deletes and batch saves to the hub. After each write returns, it awaits a matching event
 * on the entity event store. A single hub save handles both new and existing products, so this
 * class itself decides whether a created or an updated event is raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// API-based implementation of IEggGraderProductService.
/// </summary>
public class ApiEggGraderProductService : IEggGraderProductService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProduct_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProduct_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<Guid> SaveAsync(EggGraderProduct eggGraderProduct)
    {
        // Captured before the hub call and used to pick the event: a product with no Id yields a
        // created event for the id the hub returns, and one with an Id yields an updated event.
        var isNew = !eggGraderProduct.Id.HasValue;
        var id = await _apiClient.Hub.EggGraderProduct_SaveAsync(eggGraderProduct);
        
        if (isNew)
        {
            await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct, Guid>(id));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct, Guid>(id));
        }
        
        return id;
    }

    public async Task<bool> DeleteAsync(EggGraderProduct eggGraderProduct)
    {
        var result = await _apiClient.Hub.EggGraderProduct_DeleteAsync(eggGraderProduct);
        // The event follows the hub call. A product without an Id makes Value throw after the
        // delete has already run.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProduct, Guid>(eggGraderProduct.Id!.Value));
        return result;
    }

    public async Task<SaveManyResult> SaveManyAsync(List<EggGraderProduct> eggGraderProducts)
    {
        var result = await _apiClient.Hub.EggGraderProduct_SaveManyAsync(eggGraderProducts);
        await _entityEventStore.Raise(new EntitiesChangedEvent<EggGraderProduct, Guid>(
            createdIds: result.CreatedIds,
            updatedIds: result.UpdatedIds,
            deletedIds: Array.Empty<Guid>()));
        return result;
    }
}
