#pragma warning disable CS8669

namespace Shared.Client.Proxies;

#nullable enable
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Filters;
using Shared.Common.Common;
using System.Threading.Tasks;
using Shared.Common.ValueObjects;
using System.Collections.Generic;
using System;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// The return type is not marked nullable, yet a null reply still arrives as null. The
        /// annotation only affects compiler warnings, not what deserialization produces.
        /// </summary>
        public Task<LocationType> LocationType_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<LocationType>("LocationType_FindByIdAsync", id, includes);

        public Task<List<LocationType>> LocationType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<LocationType>>("LocationType_GetAllAsync", includes, includeDeleted);

        public Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<LocationType>>("LocationType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        /// <summary>
        /// Same shape as the location type lookup: an id, then includes, sent in that order under
        /// the string that names the server method.
        /// </summary>
        public Task<Lot> Lot_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<Lot>("Lot_FindByIdAsync", id, includes);

        /// <summary>
        /// The ids sequence is enumerated once, when the call serializes its arguments. Duplicates
        /// or an empty sequence are passed through unchanged.
        /// </summary>
        public Task<List<Lot>> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[] includes) => connection.InvokeAsync<List<Lot>>("Lot_GetByIdsAsync", ids, includes);

        /// <summary>
        /// search and filter are declared without ?, but nothing here rejects null; whatever the
        /// caller passes is serialized as is.
        /// </summary>
        public Task<List<Lot>> Lot_GetAllAsync(string search, LotFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Lot>>("Lot_GetAllAsync", search, filter, includes, includeDeleted);

        /// <summary>
        /// A nullable timestamp. If it is null, the caller must handle that before using it as the
        /// non-nullable dateTime of Lot_GetUpdatedSinceAsync.
        /// </summary>
        public Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter filter, bool includeDeleted) => connection.InvokeAsync<DateTime?>("Lot_GetLastUpdatedAtAsync", filter, includeDeleted);

        /// <summary>
        /// Unlike most GetUpdatedSince calls in this file, this one takes a LotFilter between
        /// dateTime and includes. That position must match the server method's parameter order.
        /// </summary>
        public Task<List<Lot>> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Lot>>("Lot_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);

        /// <summary>
        /// Lot paging takes no filter, only search and includes after the page values. pageNumber
        /// and pageSize are sent unvalidated.
        /// </summary>
        public Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) => connection.InvokeAsync<PaginatedResult<Lot>>("Lot_GetPaginatedAsync", pageNumber, pageSize, search, includes);

        /// <summary>
        /// global::System.Guid names the same Guid type used elsewhere. The global:: prefix only
        /// keeps any other type named Guid in scope from being picked instead.
        /// </summary>
        public Task<global::System.Guid> Lot_SaveAsync(Lot lot) => connection.InvokeAsync<global::System.Guid>("Lot_SaveAsync", lot);

        /// <summary>
        /// Non-generic InvokeAsync: the call waits for the server to finish and discards any return
        /// value. The task faults if the server method throws.
        /// </summary>
        public Task Lot_SyncManyAsync(List<Lot> lots) => connection.InvokeAsync("Lot_SyncManyAsync", lots);

        public Task<LotType> LotType_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<LotType>("LotType_FindByIdAsync", id, includes);

        public Task<List<LotType>> LotType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<LotType>>("LotType_GetAllAsync", includes, includeDeleted);

        public Task<List<LotType>> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<LotType>>("LotType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<OfflineShipment> OfflineShipment_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<OfflineShipment>("OfflineShipment_FindByIdAsync", id, includes);

        /// <summary>
        /// The barcode string is sent exactly as given. A barcode with no match comes back as null
        /// despite the non-nullable return type.
        /// </summary>
        public Task<OfflineShipment> OfflineShipment_FindByBarcodeAsync(string barcode, string[] includes) => connection.InvokeAsync<OfflineShipment>("OfflineShipment_FindByBarcodeAsync", barcode, includes);

        public Task<List<OfflineShipment>> OfflineShipment_GetAllAsync(string search, OfflineShipmentFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<OfflineShipment>>("OfflineShipment_GetAllAsync", search, filter, includes, includeDeleted);

        /// <summary>
        /// Returns a count as an int computed by the server with the same filter type as the list
        /// call above, so both can be driven by one filter instance.
        /// </summary>
        public Task<int> OfflineShipment_GetCountAsync(OfflineShipmentFilter filter, bool includeDeleted) => connection.InvokeAsync<int>("OfflineShipment_GetCountAsync", filter, includeDeleted);

        /// <summary>
        /// The parameter name differs from the entity name, but only the serialized value and its
        /// position matter to the hub.
        /// </summary>
        public Task<global::System.Guid> OfflineShipment_SaveAsync(OfflineShipment offlineShipping) => connection.InvokeAsync<global::System.Guid>("OfflineShipment_SaveAsync", offlineShipping);

        /// <summary>
        /// Sends a whole PackSpecProduct object plus a decimal quantity and a location Guid, in
        /// that order. No quantity check is made here, so zero or negative values go through.
        /// </summary>
        public Task<List<PackagingMaterialStockModel>> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId) => connection.InvokeAsync<List<PackagingMaterialStockModel>>("PackagingMaterial_GetPackagingMaterialStockAsync", packSpecProduct, quantity, locationId);

        public Task<PackagingMaterialType> PackagingMaterialType_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<PackagingMaterialType>("PackagingMaterialType_FindByIdAsync", id, includes);

        public Task<List<PackagingMaterialType>> PackagingMaterialType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackagingMaterialType>>("PackagingMaterialType_GetAllAsync", includes, includeDeleted);

        public Task<PackSpec> PackSpec_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<PackSpec>("PackSpec_FindByIdAsync", id, includes);

        /// <summary>
        /// The code string is the only key sent besides includes. Lookup rules such as case
        /// handling belong to the server.
        /// </summary>
        public Task<PackSpec> PackSpec_FindByCodeAsync(string code, string[] includes) => connection.InvokeAsync<PackSpec>("PackSpec_FindByCodeAsync", code, includes);

        public Task<List<PackSpec>> PackSpec_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpec>>("PackSpec_GetAllAsync", includes, includeDeleted);

        public Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpec>>("PackSpec_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        /// <summary>
        /// Paging values and search go out unchanged, just as for lots. PackSpec paging has no
        /// filter argument.
        /// </summary>
        public Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) => connection.InvokeAsync<PaginatedResult<PackSpec>>("PackSpec_GetPaginatedAsync", pageNumber, pageSize, search, includes);

        public Task<PackSpec?> PackSpec_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<PackSpec?>("PackSpec_GetFirstAsync", orderCriteria, includes);

        public Task<PackSpec?> PackSpec_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<PackSpec?>("PackSpec_GetLastAsync", orderCriteria, includes);

        /// <summary>
        /// The currentId and orderCriteria pair works like the egg size navigation calls, and a
        /// null result is allowed by the PackSpec? return type.
        /// </summary>
        public Task<PackSpec?> PackSpec_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<PackSpec?>("PackSpec_GetNextAsync", currentId, orderCriteria, includes);

        public Task<PackSpec?> PackSpec_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<PackSpec?>("PackSpec_GetPreviousAsync", currentId, orderCriteria, includes);

        /// <summary>
        /// Add, Update and Delete each send the full PackSpec. The returned Guid or bool is the
        /// only sign of what the server stored.
        /// </summary>
        public Task<global::System.Guid> PackSpec_AddAsync(PackSpec packSpec) => connection.InvokeAsync<global::System.Guid>("PackSpec_AddAsync", packSpec);

        public Task<global::System.Guid> PackSpec_UpdateAsync(PackSpec packSpec) => connection.InvokeAsync<global::System.Guid>("PackSpec_UpdateAsync", packSpec);

        public Task<bool> PackSpec_DeleteAsync(PackSpec packSpec) => connection.InvokeAsync<bool>("PackSpec_DeleteAsync", packSpec);

        public Task<List<PackSpecLevel>> PackSpecLevel_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpecLevel>>("PackSpecLevel_GetAllAsync", includes, includeDeleted);

        public Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpecMaterial>>("PackSpecMaterial_GetAllAsync", includes, includeDeleted);

        /// <summary>
        /// Looks up by product id rather than by the PackSpecProduct's own id, and it returns a
        /// list, which may be empty.
        /// </summary>
        public Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[] includes) => connection.InvokeAsync<List<PackSpecProduct>>("PackSpecProduct_GetByProductIdAsync", productId, includes);

        public Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpecProduct>>("PackSpecProduct_GetAllAsync", includes, includeDeleted);

        public Task<List<PackSpecProduct>> PackSpecProduct_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<PackSpecProduct>>("PackSpecProduct_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        public Task<Product> Product_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<Product>("Product_FindByIdAsync", id, includes);

        /// <summary>
        /// Several product lookups exist, each with its own key. This one returns Product? while
        /// the id and barcode lookups do not, but a null can arrive from any of them.
        /// </summary>
        public Task<Product?> Product_FindByReferenceAsync(string reference, string[] includes) => connection.InvokeAsync<Product?>("Product_FindByReferenceAsync", reference, includes);

        public Task<Product> Product_FindByBarcodeAsync(string barcode, string[] includes) => connection.InvokeAsync<Product>("Product_FindByBarcodeAsync", barcode, includes);

        /// <summary>
        /// supplierId comes before the reference string. Swapping them in a change to either side
        /// would send a Guid where a string is expected, and the call would fail.
        /// </summary>
        public Task<Product?> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[] includes) => connection.InvokeAsync<Product?>("Product_FindBySupplierReferenceAsync", supplierId, reference, includes);

        /// <summary>
        /// Same argument order as the supplier reference lookup, with gtin in place of reference.
        /// The GTIN text is not checked or normalized here.
        /// </summary>
        public Task<Product?> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[] includes) => connection.InvokeAsync<Product?>("Product_FindBySupplierGTINAsync", supplierId, gtin, includes);

        public Task<Product?> Product_FindByPackagingGTINAsync(string gtin, string[] includes) => connection.InvokeAsync<Product?>("Product_FindByPackagingGTINAsync", gtin, includes);

        /// <summary>
        /// search and ProductFilter are sent even when null, and the ordering of arguments matches
        /// the other filtered GetAll calls.
        /// </summary>
        public Task<List<Product>> Product_GetAllAsync(string search, ProductFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Product>>("Product_GetAllAsync", search, filter, includes, includeDeleted);

        public Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Product>>("Product_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        /// <summary>
        /// Product paging includes a ProductFilter between search and includes, unlike PackSpec and
        /// lot paging. The server method must have that extra parameter in the same place.
        /// </summary>
        public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string? search, ProductFilter filter, string[] includes) => connection.InvokeAsync<PaginatedResult<Product>>("Product_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);

        public Task<Product?> Product_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Product?>("Product_GetFirstAsync", orderCriteria, includes);

        public Task<Product?> Product_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Product?>("Product_GetLastAsync", orderCriteria, includes);

        public Task<Product?> Product_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Product?>("Product_GetNextAsync", currentId, orderCriteria, includes);

        public Task<Product?> Product_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Product?>("Product_GetPreviousAsync", currentId, orderCriteria, includes);

        public Task<global::System.Guid> Product_AddAsync(Product product) => connection.InvokeAsync<global::System.Guid>("Product_AddAsync", product);

        public Task<global::System.Guid> Product_UpdateAsync(Product product) => connection.InvokeAsync<global::System.Guid>("Product_UpdateAsync", product);

        public Task<bool> Product_DeleteAsync(Product product) => connection.InvokeAsync<bool>("Product_DeleteAsync", product);

        /// <summary>
        /// The whole product list is sent in one invocation, and the outcome comes back as one
        /// SaveManyResult, even for an empty list.
        /// </summary>
        public Task<SaveManyResult> Product_SaveManyAsync(List<Product> products) => connection.InvokeAsync<SaveManyResult>("Product_SaveManyAsync", products);

        /// <summary>
        /// The filtered GetAll shape: search, filter, includes, includeDeleted, in that order.
        /// </summary>
        public Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetAllAsync(string search, ProductHandlingUnitTypeMappingFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetAllAsync", search, filter, includes, includeDeleted);

        public Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<ProductHandlingUnitTypeMapping>("ProductHandlingUnitTypeMapping_FindByIdAsync", id, includes);

        public Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);

        /// <summary>
        /// This paging call has no filter argument, even though the matching GetAll call accepts
        /// one.
        /// </summary>
        public Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) => connection.InvokeAsync<PaginatedResult<ProductHandlingUnitTypeMapping>>("ProductHandlingUnitTypeMapping_GetPaginatedAsync", pageNumber, pageSize, search, includes);

        public Task<global::System.Guid> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => connection.InvokeAsync<global::System.Guid>("ProductHandlingUnitTypeMapping_AddAsync", productHandlingUnitTypeMapping);

        public Task<global::System.Guid> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => connection.InvokeAsync<global::System.Guid>("ProductHandlingUnitTypeMapping_UpdateAsync", productHandlingUnitTypeMapping);

        public Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => connection.InvokeAsync<bool>("ProductHandlingUnitTypeMapping_DeleteAsync", productHandlingUnitTypeMapping);

        /// <summary>
        /// Same filtered shape as the handling unit type mapping list, with a
        /// ProductEggSizeMappingFilter in the second position.
        /// </summary>
        public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(string search, ProductEggSizeMappingFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductEggSizeMapping>>("ProductEggSizeMapping_GetAllAsync", search, filter, includes, includeDeleted);

        /// <summary>
        /// Takes no filter, unlike the GetAll call above, so incremental fetches of egg size
        /// mappings cannot be narrowed the same way. Only dateTime, includes and includeDeleted are
        /// sent.
        /// </summary>
        public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductEggSizeMapping>>("ProductEggSizeMapping_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
    }
}
