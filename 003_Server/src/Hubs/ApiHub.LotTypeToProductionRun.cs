/*
 * Exposes hub methods that clients call remotely for lot types, offline shipments, packaging
 * materials, pack specs, products, egg-size mappings, production batches, product packaging and
 * production runs. Each method passes its arguments to the matching injected service and returns
 * that service's result as is. Writes to offline shipments, pack specs and products also notify
 * every other connected client (Clients.Others) with the affected id once the service call has
 * finished. The first, last, next and previous lookups first turn the client's serializable order
 * criteria into typed criteria for the entity.
 */
using System.Text.Json;
using Microsoft.AspNetCore.SignalR;
using Shared.Common;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// The cutoff time, the includes list and the deleted flag go to the lot type service
    /// unchanged, so that service decides what counts as updated since dateTime. Clients can use
    /// this to pull only the rows that changed after their last sync.
    /// </summary>
    public async Task<List<LotType>>  LotType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _lotTypeService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Looks up a single offline shipment by id. Whatever the service returns for an unknown id is
    /// sent back to the caller unchanged.
    /// </summary>
    public async Task<OfflineShipment>  OfflineShipment_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _offlineShipmentService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Looks up an offline shipment by its barcode string instead of its Guid. The includes list is
    /// forwarded untouched.
    /// </summary>
    public async Task<OfflineShipment>  OfflineShipment_FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        var result = await _offlineShipmentService.FindByBarcodeAsync(barcode, includes);
        return result;
    }

    /// <summary>
    /// Free-text search, a typed filter, includes and the deleted flag all go to the service
    /// together. A null search or filter is passed on as null.
    /// </summary>
    public async Task<List<OfflineShipment>>  OfflineShipment_GetAllAsync(string? search = null, OfflineShipmentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _offlineShipmentService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Counts with the same filter type as the list query but takes no search text. A caller that
    /// shows a count next to a searched list may therefore see a different number.
    /// </summary>
    public async Task<int>  OfflineShipment_GetCountAsync(OfflineShipmentFilter? filter = null, bool includeDeleted = false)
    {
        var result = await _offlineShipmentService.GetCountAsync(filter, includeDeleted);
        return result;
    }

    /// <summary>
    /// Create and update share one entry point here, and the service decides which one to do.
    /// </summary>
    public async Task<Guid>  OfflineShipment_SaveAsync(OfflineShipment offlineShipping)
    {
        // The create-or-update choice is read from the object before SaveAsync runs, so it does
        // not depend on anything the save does to the object. For example, a null Id leads to
        // OfflineShipment_Created and an existing Id leads to OfflineShipment_Updated.
        var isNew = !offlineShipping.Id.HasValue;
        var id = await _offlineShipmentService.SaveAsync(offlineShipping);
        if (isNew)
        {
            // The returned Task is discarded, so the reply to the caller does not wait for the
            // broadcast. A fault while sending is not reported to the caller.
            _ = Clients.Others.OfflineShipment_Created(id);
        }
        else
        {
            _ = Clients.Others.OfflineShipment_Updated(id);
        }
        // Returns the id the service reported, which gives a new shipment's caller its assigned
        // key.
        return id;
    }
    
    /// <summary>
    /// Gets stock figures for the packaging a pack-spec product needs for the given quantity at one
    /// location. The quantity and location are forwarded without any checks here.
    /// </summary>
    public async Task<List<PackagingMaterialStockModel>>  PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId)
    {
        var result = await _packagingMaterialService.GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
        return result;
    }

    public async Task<PackagingMaterialType>  PackagingMaterialType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _packagingMaterialTypeService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Lists packaging material types. Deleted ones are included only when the caller asks for
    /// them.
    /// </summary>
    public async Task<List<PackagingMaterialType>>  PackagingMaterialType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packagingMaterialTypeService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<PackSpec>  PackSpec_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _packSpecService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Finds a pack spec by its code string, as an alternative to the Guid lookup above.
    /// </summary>
    public async Task<PackSpec>  PackSpec_FindByCodeAsync(string code, string[]? includes = null)
    {
        var result = await _packSpecService.FindByCodeAsync(code, includes);
        return result;
    }

    public async Task<List<PackSpec>>  PackSpec_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Same incremental-sync pattern as the lot type method, applied to pack specs.
    /// </summary>
    public async Task<List<PackSpec>>  PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// pageNumber and pageSize are passed to the service without checks, so the service's own
    /// paging rules decide how out-of-range values behave.
    /// </summary>
    public async Task<PaginatedResult<PackSpec>>  PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        var result = await _packSpecService.GetPaginatedAsync(pageNumber, pageSize, search, includes);
        return result;
    }

    public async Task<PackSpec?>  PackSpec_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // A null list stays null and is not replaced by an empty list. Otherwise each serializable
        // criterion becomes a typed PackSpec criterion, and Select keeps the order. For example,
        // two criteria sent in give two typed criteria in the same sequence.
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<PackSpec>())
                .ToList();
        // Gets the first pack spec under the converted ordering. The result may be null.
        var result = await _packSpecService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<PackSpec?>  PackSpec_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<PackSpec>())
                .ToList();
        // Mirrors GetFirst but takes the last record under the same ordering.
        var result = await _packSpecService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    /// <summary>
    /// currentId marks the record to step forward from. The ordering is converted the same way as
    /// in GetFirst, so the sequence matches the one used there.
    /// </summary>
    public async Task<PackSpec?>  PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<PackSpec>())
                .ToList();
        // May return null, for instance when there is no record after the current one under the
        // ordering.
        var result = await _packSpecService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<PackSpec?>  PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<PackSpec>())
                .ToList();
        // Steps backward from currentId, using the same criteria conversion as the other
        // navigation methods.
        var result = await _packSpecService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid>  PackSpec_AddAsync(PackSpec packSpec)
    {
        // The notification carries the id returned by the service, not a value taken from the
        // passed object.
        var id = await _packSpecService.AddAsync(packSpec);
        _ = Clients.Others.PackSpec_Created(id);
        return id;
    }

    public async Task<Guid>  PackSpec_UpdateAsync(PackSpec packSpec)
    {
        var id = await _packSpecService.UpdateAsync(packSpec);
        // Other clients receive only the id and have to fetch the updated pack spec themselves.
        _ = Clients.Others.PackSpec_Updated(id);
        return id;
    }

    public async Task<bool>  PackSpec_DeleteAsync(PackSpec packSpec)
    {
        var result = await _packSpecService.DeleteAsync(packSpec);
        // The Deleted broadcast goes out whatever the service returned, true or false. It reads
        // the caller's object, so a pack spec without an Id throws here after DeleteAsync has
        // already run.
        _ = Clients.Others.PackSpec_Deleted(packSpec.Id!.Value);
        return result;
    }

    public async Task<List<PackSpecLevel>>  PackSpecLevel_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecLevelService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    
    public async Task<List<PackSpecMaterial>>  PackSpecMaterial_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecMaterialService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    
    public async Task<List<PackSpecProduct>>  PackSpecProduct_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecProductService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Gets all pack-spec product rows linked to one product id.
    /// </summary>
    public async Task<List<PackSpecProduct>>  PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        var result = await _packSpecProductService.GetByProductIdAsync(productId, includes);
        return result;
    }

    public async Task<List<PackSpecProduct>>  PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _packSpecProductService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Unlike its sibling list methods, includes here is not nullable and has no default, so
    /// callers must always pass it.
    /// </summary>
    public async Task<List<ProductType>>  ProductType_GetAllAsync(string[] includes, bool includeDeleted = false)
    {
        var result = await _productTypeService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    public async Task<Product>  Product_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _productService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Finds a product by its reference string. The lookups below do the same with other keys.
    /// </summary>
    public async Task<Product>  Product_FindByReferenceAsync(string reference, string[]? includes = null)
    {
        var result = await _productService.FindByReferenceAsync(reference, includes);
        return result;
    }

    public async Task<Product>  Product_FindByBarcodeAsync(string barcode, string[]? includes = null)
    {
        var result = await _productService.FindByBarcodeAsync(barcode, includes);
        return result;
    }

    /// <summary>
    /// The reference is looked up within one supplier, so the same reference text under a different
    /// supplierId is a separate search.
    /// </summary>
    public async Task<Product>  Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null)
    {
        var result = await _productService.FindBySupplierReferenceAsync(supplierId, reference, includes);
        return result;
    }

    /// <summary>
    /// Looks up by the supplier's GTIN, also scoped to a supplierId.
    /// </summary>
    public async Task<Product>  Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null)
    {
        var result = await _productService.FindBySupplierGTINAsync(supplierId, gtin, includes);
        return result;
    }

    /// <summary>
    /// Looks up by a packaging-level GTIN with no supplier scope.
    /// </summary>
    public async Task<Product>  Product_FindByPackagingGTINAsync(string gtin, string[]? includes = null)
    {
        var result = await _productService.FindByPackagingGTINAsync(gtin, includes);
        return result;
    }

    public async Task<List<Product>>  Product_GetAllAsync(string? search = null, ProductFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    public async Task<List<Product>>  Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Product paging also takes a ProductFilter, which the pack spec paging does not.
    /// </summary>
    public async Task<PaginatedResult<Product>>  Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, ProductFilter? filter = null, string[]? includes = null)
    {
        var result = await _productService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
        return result;
    }

    public async Task<Product?>  Product_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        // Same null-preserving conversion as for pack specs, but typed for Product.
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<Product>())
                .ToList();
        var result = await _productService.GetFirstAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Product?>  Product_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<Product>())
                .ToList();
        var result = await _productService.GetLastAsync(orderCriteria, includes);
        return result;
    }

    public async Task<Product?>  Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<Product>())
                .ToList();
        var result = await _productService.GetNextAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Product?>  Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriteria =
            serializableOrderCriterion == null
            ? null
            : serializableOrderCriterion
                .Select(soc => soc.ToOrderCriterion<Product>())
                .ToList();
        var result = await _productService.GetPreviousAsync(currentId, orderCriteria, includes);
        return result;
    }

    public async Task<Guid>  Product_AddAsync(Product product)
    {
        var id = await _productService.AddAsync(product);
        // Fire-and-forget broadcast of the new product's id, as in the pack spec methods.
        _ = Clients.Others.Product_Created(id);
        return id;
    }

    public async Task<Guid>  Product_UpdateAsync(Product product)
    {
        var id = await _productService.UpdateAsync(product);
        _ = Clients.Others.Product_Updated(id);
        return id;
    }

    public async Task<bool>  Product_DeleteAsync(Product product)
    {
        var result = await _productService.DeleteAsync(product);
        // As with pack specs, this needs product.Id to be set and broadcasts the delete whatever
        // the delete result was.
        _ = Clients.Others.Product_Deleted(product.Id!.Value);
        return result;
    }
    
    /// <summary>
    /// Saves a batch and sends one combined Products_Changed message instead of a message per
    /// product.
    /// </summary>
    public async Task<SaveManyResult>  Product_SaveManyAsync(List<Product> products)
    {
        var result = await _productService.SaveManyAsync(products);
        // The id lists come from the service result, and an empty collection literal fills the
        // third argument. For example, a result with two created ids and one updated id sends
        // those two lists and nothing in the third.
        _ = Clients.Others.Products_Changed(result.CreatedIds, result.UpdatedIds, []);
        return result;
    }

    /// <summary>
    /// Egg-size mapping queries follow the same search, filter, includes and deleted pattern as
    /// products.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>>  ProductEggSizeMapping_GetAllAsync(string? search = null, ProductEggSizeMappingFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _ProductEggSizeMappingService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    public async Task<List<ProductEggSizeMapping>>  ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _ProductEggSizeMappingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }

    public async Task<ProductEggSizeMapping>  ProductEggSizeMapping_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _ProductEggSizeMappingService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Returns every mapping tied to one product id.
    /// </summary>
    public async Task<List<ProductEggSizeMapping>>  ProductEggSizeMapping_GetByProductIdAsync(Guid productId, string[]? includes = null)
    {
        var result = await _ProductEggSizeMappingService.GetByProductIdAsync(productId, includes);
        return result;
    }

    /// <summary>
    /// Mapping writes send no broadcast, so other clients see the change only when they query
    /// again, for example through GetUpdatedSince.
    /// </summary>
    public async Task<Guid>  ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _ProductEggSizeMappingService.AddAsync(ProductEggSizeMapping);
        return result;
    }

    public async Task<Guid>  ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _ProductEggSizeMappingService.UpdateAsync(ProductEggSizeMapping);
        return result;
    }

    /// <summary>
    /// Returns the service's delete result. No Id is read from the mapping object here.
    /// </summary>
    public async Task<bool>  ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        var result = await _ProductEggSizeMappingService.DeleteAsync(ProductEggSizeMapping);
        return result;
    }

    /// <summary>
    /// The return type is nullable, which tells callers an unknown id can come back as null.
    /// </summary>
    public async Task<ProductionBatch?>  ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        var result = await _productionBatchService.FindByIdAsync(productionBatchId, includes);
        return result;
    }

    public async Task<List<ProductionBatch>>  ProductionBatch_GetAllAsync(string? search = null, ProductionBatchFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productionBatchService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// Create and update share one save method, like offline shipments, but this one sends no
    /// notification to other clients.
    /// </summary>
    public async Task<Guid>  ProductionBatch_SaveAsync(ProductionBatch productionBatch)
    {
        var id = await _productionBatchService.SaveAsync(productionBatch);
        return id;
    }
    
    public async Task<List<ProductPackaging>>  ProductPackaging_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productPackagingService.GetAllAsync(includes, includeDeleted);
        return result;
    }
    
    /// <summary>
    /// Incremental-sync method for product packaging, following the same cutoff pattern as the
    /// other GetUpdatedSince methods.
    /// </summary>
    public async Task<List<ProductPackaging>>  ProductPackaging_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _productPackagingService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        return result;
    }
    
    /// <summary>
    /// Finds a production run by id. The nullable return type allows for a missing run.
    /// </summary>
    public async Task<ProductionRun?>  ProductionRun_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _productionRunService.FindByIdAsync(id, includes);
        return result;
    }
}
