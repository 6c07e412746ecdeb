/*
 * Client service for product-to-handling-unit-type mappings that forwards every query and write to
 * the hub's ProductHandlingUnitTypeMapping_ methods. Queries pass search text, a typed filter,
 * paging, a timestamp or an Id through unchanged. Writes run the hub call first, then raise a
 * created, updated or deleted entity event on the shared store, so a hub call that throws leaves
 * no event behind.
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
public class ApiProductHandlingUnitTypeMappingService : IProductHandlingUnitTypeMappingService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductHandlingUnitTypeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<ProductHandlingUnitTypeMapping>> GetAllAsync(string? search = null, ProductHandlingUnitTypeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// pageNumber and pageSize go to the hub without checks here, and the hub's PaginatedResult
    /// comes back as is.
    /// </summary>
    public async Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    /// <summary>
    /// Returns what the hub reports as changed after dateTime; includeDeleted is passed on for the
    /// hub to apply.
    /// </summary>
    public async Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductHandlingUnitTypeMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductHandlingUnitTypeMapping_FindByIdAsync(id, includes);
    }

    public async Task<Guid> AddAsync(ProductHandlingUnitTypeMapping productProductHandlingUnitTypeMappingMapping)
    {
        // The created event below carries this hub-returned Id, since a new mapping may have no Id
        // of its own yet.
        Guid result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_AddAsync(productProductHandlingUnitTypeMappingMapping);
        _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping, Guid>(result));
        return result;
    }

    public async Task<Guid> UpdateAsync(ProductHandlingUnitTypeMapping productProductHandlingUnitTypeMappingMapping)
    {
        Guid result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_UpdateAsync(productProductHandlingUnitTypeMappingMapping);
        _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping, Guid>(result));
        return result;
    }


    public async Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping productProductHandlingUnitTypeMappingMapping)
    {
        bool result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_DeleteAsync(productProductHandlingUnitTypeMappingMapping);
        // Raised whether result is true or false; the mapping's Id must be set, as .Value throws
        // on null once the hub call is done.
        _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping, Guid>(productProductHandlingUnitTypeMappingMapping.Id!.Value));
        return result;
    }
}
