/*
 * Passes supplier queries and writes to the Supplier_ methods on _apiClient.Hub and returns their
 * results unchanged. This service takes no event store, so saves and deletes made through it raise
 * no entity events from this class. Saving is one hub call with no client-side choice between add
 * and update. SaveManyAsync sends a whole list in a single call.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Client.Services;

public class ApiSupplierService : ISupplierService
{
    private readonly IApiClient _apiClient;

    public ApiSupplierService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<Supplier?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByIdAsync(id, includes);
    }

    public async Task<Supplier?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.Supplier_FindByCodeAsync(code, includes);
    }

    public async Task<List<Supplier>> GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Supplier_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? supplierFilter = null, string[]? includes = null)
    {
        // Search and filter are combined in one paged call. pageNumber and pageSize go through
        // unchecked.
        return await _apiClient.Hub.Supplier_GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
    }

    public async Task<Supplier?> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        // Each OrderCriterion is mapped one to one in the caller's order, and null criteria are
        // sent as null.
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetFirstAsync(serializableCriteria, includes);
    }

    public async Task<Supplier?> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetLastAsync(serializableCriteria, includes);
    }

    public async Task<Supplier?> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetNextAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Supplier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null)
    {
        var serializableCriteria = orderCriteria?.Select(oc => SerializableOrderCriterion.FromOrderCriterion(oc)).ToList();
        return await _apiClient.Hub.Supplier_GetPreviousAsync(currentId, serializableCriteria, includes);
    }

    public async Task<Guid> SaveAsync(Supplier supplier)
    {
        // The supplier is sent as is, with or without an Id. The returned Guid comes from the hub.
        return await _apiClient.Hub.Supplier_SaveAsync(supplier);
    }

    public async Task<bool> DeleteAsync(Supplier supplier)
    {
        return await _apiClient.Hub.Supplier_DeleteAsync(supplier);
    }

    public async Task<SaveManyResult> SaveManyAsync(List<Supplier> suppliers)
    {
        // The whole list goes in one round trip, and the outcome for each item is whatever the
        // returned SaveManyResult holds. An empty list is still sent.
        return await _apiClient.Hub.Supplier_SaveManyAsync(suppliers);
    }
}
