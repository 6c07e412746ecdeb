/*
 * Declares product data operations: lookups by id, reference, barcode, supplier reference and
 * GTIN, filtered listing and paging, ordered navigation, and add, update, save and delete. Two
 * members have default bodies built on GetAllAsync alone, so implementers get them without extra
 * code; each fills a ProductFilter and passes it through, forwarding the includes array unchanged.
 * Being default interface members, they are callable only through an IProductService reference.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IProductService
{
    Task<Product?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
    Task<Product?> FindByReferenceAsync(string reference, string[]? includes = null);
    Task<Product?> FindByBarcodeAsync(string barcode, string[]? includes = null);
    Task<Product?> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
    Task<Product?> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
    Task<Product?> FindByPackagingGTINAsync(string gtin, string[]? includes = null);
    Task<List<Product>> GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
    Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null);
    Task<Product?> GetFirstAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetLastAsync(List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetNextAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Product?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>>? orderCriteria = null, string[]? includes = null);
    Task<Guid> AddAsync(Product product);
    Task<Guid> UpdateAsync(Product product);
    Task<Guid> SaveAsync(Product product);
    Task<SaveManyResult> SaveManyAsync(List<Product> product);
    Task<bool> DeleteAsync(Product product);

    /// <summary>
    /// Returns the first active raw-egg product that matches both one production system and one
    /// specific defect, or null when GetAllAsync returns no match; which one comes first when
    /// several match depends on the order GetAllAsync returns.
    /// </summary>
    async Task<Product?> FindRawEggProductWithDefectAsync(Guid eggProductionSystemId, Guid eggDefectId, string[]? includes = null)
    {
        // Single-item lists restrict production system and product type to exactly one id each,
        // with the raw egg type id taken from ProductType.
        var filter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            EggDefectId = eggDefectId,
            ProductTypeIds = [ProductType.RawEggId]
        };

        // The full matching list is loaded before the first item is taken, so any further matches
        // are fetched and then dropped.
        return (await GetAllAsync(filter: filter, includes: includes)).FirstOrDefault();
    }

    /// <summary>
    /// Lists active raw-egg products with a defect (any defect: the filter sets no EggDefectId) for one
    /// production system. Returns an empty list when none match.
    /// </summary>
    async Task<List<Product>> GetRawEggProductsWithDefectAsync(Guid eggProductionSystemId, string[]? includes = null)
    {
        // Differs from the method above only in setting HasDefect instead of EggDefectId and in
        // returning the whole list rather than its first item.
        var filter = new ProductFilter
        {
            IsActive = true,
            EggProductionSystemIds = [eggProductionSystemId],
            HasDefect = true,
            ProductTypeIds = [ProductType.RawEggId]
        };

        return await GetAllAsync(filter: filter, includes: includes);
    }
}
