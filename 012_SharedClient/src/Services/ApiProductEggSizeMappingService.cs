/*
 * Client service for product-to-egg-size mappings that relays queries and writes to the hub's
 * ProductEggSizeMapping_ methods and returns their results unchanged. Queries can narrow by search
 * text, a typed filter or a product Id. Add, update and delete await the hub call and then await
 * the event store's Raise, so the returned task completes only after the event has been raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;
public class ApiProductEggSizeMappingService : IProductEggSizeMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductEggSizeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<ProductEggSizeMapping>> GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductEggSizeMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// The hub returns the mappings for this product Id, shaped by includes.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetByProductIdAsync(productId, includes);
    }

    public async Task<Guid> AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        // If this call throws, the method ends here and no created event is raised.
        Guid result = await _apiClient.Hub.ProductEggSizeMapping_AddAsync(ProductEggSizeMapping);
        // The event uses the Id from the hub rather than from the passed mapping.
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductEggSizeMapping, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        Guid result = await _apiClient.Hub.ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductEggSizeMapping, Guid>(result));
        return result;
    }


    public async Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        bool result = await _apiClient.Hub.ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping);
        // The deleted event is raised whatever the hub returned; a null Id makes .Value throw
        // after the hub call has already run.
        await _entityEventStore.Raise(new EntityDeletedEvent<ProductEggSizeMapping, Guid>(ProductEggSizeMapping.Id!.Value));
        return result;
    }
}
