/*
 * Client-side proxy methods that implement IApiHub by turning each interface call into a SignalR
 * hub invocation over the connection field of the enclosing partial class. Each member sends a hub
 * method name that matches its own C# name exactly, followed by its arguments in declared order.
 * It returns the task from InvokeAsync, typed to the expected result, or untyped when the server
 * sends no value. No member keeps state or checks its inputs, so validation, lookups and errors
 * happen on the server and come back as results or as faults on the returned task. The members
 * cover hub methods whose names run alphabetically from ProductEggSizeMapping through Supplier.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.SignalR.Client;
using Shared.Common.Entities;
using System;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.Common.Interfaces;
using Shared.Common.Common;

namespace Shared.Client.Proxies
{
    public static partial class HubConnectionExtensions
    {

        private sealed partial class GeneratedIApiHub : IApiHub
        {
            /// <summary>
            /// SignalR matches on this string, not on the C# method name, so it must follow any
            /// rename of the server hub method. id and includes travel as two positional arguments,
            /// and the includes array is serialized as one argument rather than spread into
            /// several.
            /// </summary>
            public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(System.Guid id, string[] includes) => connection.InvokeAsync<List<ProductEggSizeMapping>>("ProductEggSizeMapping_GetByProductIdAsync", id, includes);
            /// <summary>
            /// Add returns the Guid the server sends back for the new mapping. The whole entity is
            /// serialized as the single argument, so only what the serializer writes reaches the
            /// server.
            /// </summary>
            public Task<Guid> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<Guid>("ProductEggSizeMapping_AddAsync", ProductEggSizeMapping);
            /// <summary>
            /// Update also returns a Guid, decoded from the server's completion message in the same
            /// way as Add. An exception on the hub faults this task instead of yielding a value.
            /// </summary>
            public Task<Guid> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<Guid>("ProductEggSizeMapping_UpdateAsync", ProductEggSizeMapping);
            /// <summary>
            /// Delete sends the whole entity rather than its id and gets a bool back. A false
            /// result and a faulted task are separate outcomes that callers must handle separately.
            /// </summary>
            public Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping) => connection.InvokeAsync<bool>("ProductEggSizeMapping_DeleteAsync", ProductEggSizeMapping);
            /// <summary>
            /// The fully qualified type is the same entity as the unqualified ProductEggSizeMapping
            /// above. When nothing is found, the server's reply decides what the task yields,
            /// because this proxy supplies no default of its own.
            /// </summary>
            public Task<Shared.Common.Entities.ProductEggSizeMapping> ProductEggSizeMapping_FindByIdAsync(System.Guid id, string[] includes) => connection.InvokeAsync<Shared.Common.Entities.ProductEggSizeMapping>("ProductEggSizeMapping_FindByIdAsync", id, includes);
            public Task<ProductionBatch> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[] includes) => connection.InvokeAsync<ProductionBatch>("ProductionBatch_FindByIdAsync", productionBatchId, includes);
            /// <summary>
            /// InvokeAsync takes its arguments as objects, so putting search, filter, includes and
            /// includeDeleted in the wrong order still compiles but binds wrongly on the server.
            /// The order must mirror the hub signature.
            /// </summary>
            public Task<List<ProductionBatch>> ProductionBatch_GetAllAsync(string search, ProductionBatchFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductionBatch>>("ProductionBatch_GetAllAsync", search, filter, includes, includeDeleted);
            public Task<Guid> ProductionBatch_SaveAsync(ProductionBatch productionBatch) => connection.InvokeAsync<Guid>("ProductionBatch_SaveAsync", productionBatch);
            public Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductPackaging>>("ProductPackaging_GetAllAsync", includes, includeDeleted);
            /// <summary>
            /// dateTime is serialized with whatever kind and offset it carries, and the server
            /// compares against the value exactly as sent. No conversion to UTC happens here.
            /// </summary>
            public Task<List<ProductPackaging>> ProductPackaging_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductPackaging>>("ProductPackaging_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            public Task<ProductionRun> ProductionRun_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<ProductionRun>("ProductionRun_FindByIdAsync", id, includes);
            /// <summary>
            /// This lookup is keyed by egg grader id, not by run id. The Guid passes through
            /// unchanged, and the not-found case is left to the server's reply.
            /// </summary>
            public Task<ProductionRun> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[] includes) => connection.InvokeAsync<ProductionRun>("ProductionRun_FindUnfinishedAsync", eggGraderId, includes);
            public Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductionRun>>("ProductionRun_GetAllAsync", includes, includeDeleted);
            public Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[] includes) => connection.InvokeAsync<List<ProductionRun>>("ProductionRun_GetUnfinishedAsync", includes);
            /// <summary>
            /// Untyped InvokeAsync still waits for the server's completion message. Awaiting this
            /// task therefore means the server has finished the call or thrown, not merely that the
            /// message was sent, which SendAsync would not guarantee.
            /// </summary>
            public Task ProductionRun_FinalizeProductionRunAsync(Guid productionRunId, bool returnAllReplenishments) => connection.InvokeAsync("ProductionRun_FinalizeProductionRunAsync", productionRunId, returnAllReplenishments);
            public Task<Guid> ProductionRun_SaveAsync(ProductionRun productionRun) => connection.InvokeAsync<Guid>("ProductionRun_SaveAsync", productionRun);
            public Task ProductionRun_DeleteAsync(Guid productionRunId) => connection.InvokeAsync("ProductionRun_DeleteAsync", productionRunId);
            /// <summary>
            /// The supply object is passed whole alongside the run id, and the server, not this
            /// proxy, links it to the run.
            /// </summary>
            public Task ProductionRun_AddSupplyAsync(Guid productionRunId, ProductionRunSupply productionRunSupply) => connection.InvokeAsync("ProductionRun_AddSupplyAsync", productionRunId, productionRunSupply);
            public Task ProductionRun_RemoveSupplyAsync(Guid productionRunId, Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_RemoveSupplyAsync", productionRunId, productionRunSupplyId);
            public Task ProductionRun_ActivateSupplyAsync(Guid productionRunId, Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_ActivateSupplyAsync", productionRunId, productionRunSupplyId);
            /// <summary>
            /// Move up and move down are separate hub calls carrying the same two ids. Nothing here
            /// stops a caller from moving the first or last supply, so the outcome depends on the
            /// server.
            /// </summary>
            public Task ProductionRun_MoveSupplyUpAsync(Guid productionRunId, Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_MoveSupplyUpAsync", productionRunId, productionRunSupplyId);
            public Task ProductionRun_MoveSupplyDownAsync(Guid productionRunId, Guid productionRunSupplyId) => connection.InvokeAsync("ProductionRun_MoveSupplyDownAsync", productionRunId, productionRunSupplyId);
            public Task ProductionRun_AddProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct) => connection.InvokeAsync("ProductionRun_AddProductAsync", productionRunId, productionRunProduct);
            public Task ProductionRun_UpdateProductAsync(Guid productionRunId, ProductionRunProduct productionRunProduct) => connection.InvokeAsync("ProductionRun_UpdateProductAsync", productionRunId, productionRunProduct);
            public Task ProductionRun_StartProductAsync(Guid productionRunId, Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_StartProductAsync", productionRunId, productionRunProductId);
            public Task ProductionRun_PauseProductAsync(Guid productionRunId, Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_PauseProductAsync", productionRunId, productionRunProductId);
            public Task ProductionRun_RemoveProductAsync(Guid productionRunId, Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_RemoveProductAsync", productionRunId, productionRunProductId);
            public Task ProductionRun_FinishProductAsync(Guid productionRunId, Guid productionRunProductId) => connection.InvokeAsync("ProductionRun_FinishProductAsync", productionRunId, productionRunProductId);
            public Task ProductionRun_StartAllProductsAsync(Guid productionRunId) => connection.InvokeAsync("ProductionRun_StartAllProductsAsync", productionRunId);
            /// <summary>
            /// quantity is a decimal, so it avoids the binary rounding a float or double would add.
            /// The StockLevelReference value object travels as one serialized argument.
            /// </summary>
            public Task ProductionRun_AddReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity) => connection.InvokeAsync("ProductionRun_AddReplenishmentAsync", productionRunId, stockLevelReference, quantity);
            /// <summary>
            /// This has the same shape as AddReplenishment, with a destination location id appended
            /// last, so the server receives four positional arguments.
            /// </summary>
            public Task ProductionRun_ReturnReplenishmentAsync(Guid productionRunId, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId) => connection.InvokeAsync("ProductionRun_ReturnReplenishmentAsync", productionRunId, stockLevelReference, quantity, destinationLocationId);
            public Task ProductionRun_ReturnAllReplenishmentsAsync(Guid productionRunId) => connection.InvokeAsync("ProductionRun_ReturnAllReplenishmentsAsync", productionRunId);
            /// <summary>
            /// Report and confirm take the egg grader id and textual codes, while the manual and
            /// simulated variants below take run and batch ids. The two families are not
            /// interchangeable.
            /// </summary>
            public Task<Guid> ProductionRun_ReportBoxLabeledAsync(Guid eggGraderId, string productionBatchCode, String gtin, String boxCode) => connection.InvokeAsync<Guid>("ProductionRun_ReportBoxLabeledAsync", eggGraderId, productionBatchCode, gtin, boxCode);
            public Task<Guid> ProductionRun_ConfirmBoxAsync(Guid eggGraderId, string productionBatchCode, String gtin, String boxCode) => connection.InvokeAsync<Guid>("ProductionRun_ConfirmBoxAsync", eggGraderId, productionBatchCode, gtin, boxCode);
            public Task<string> ProductionRun_ConfirmBoxManualAsync(Guid productionRunId, Guid productionBatchId, String gtin) => connection.InvokeAsync<string>("ProductionRun_ConfirmBoxManualAsync", productionRunId, productionBatchId, gtin);
            /// <summary>
            /// Returns the list of strings the server produces for the requested number of boxes.
            /// quantity is sent as an int without any local check, so zero or negative values reach
            /// the server unchanged.
            /// </summary>
            public Task<List<string>> ProductionRun_PreprintBoxesAsync(Guid productionRunId, Guid productionBatchId, String gtin, int quantity) => connection.InvokeAsync<List<string>>("ProductionRun_PreprintBoxesAsync", productionRunId, productionBatchId, gtin, quantity);
            public Task<string> ProductionRun_ReportBoxLabeledSimulatedAsync(Guid productionRunId, Guid productionBatchId, String gtin) => connection.InvokeAsync<string>("ProductionRun_ReportBoxLabeledSimulatedAsync", productionRunId, productionBatchId, gtin);
            public Task<string> ProductionRun_ConfirmBoxSimulatedAsync(Guid productionRunId, Guid productionBatchId, String gtin) => connection.InvokeAsync<string>("ProductionRun_ConfirmBoxSimulatedAsync", productionRunId, productionBatchId, gtin);
            /// <summary>
            /// Returns a Guid from the server after confirming a pallet of the given decimal
            /// quantity for one run product within one batch.
            /// </summary>
            public Task<Guid> ProductionRun_ConfirmPalletAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunProductId, decimal quantity) => connection.InvokeAsync<Guid>("ProductionRun_ConfirmPalletAsync", productionRunId, productionBatchId, productionRunProductId, quantity);
            public Task ProductionRun_ChangeBatchTradeLotCodeAsync(Guid productionRunId, Guid productionBatchId, string newTradeLotCode) => connection.InvokeAsync("ProductionRun_ChangeBatchTradeLotCodeAsync", productionRunId, productionBatchId, newTradeLotCode);
            public Task ProductionRun_SetBatchAwaitingConfirmationAsync(Guid productionRunId, Guid productionBatchId, bool value) => connection.InvokeAsync("ProductionRun_SetBatchAwaitingConfirmationAsync", productionRunId, productionBatchId, value);
            /// <summary>
            /// The first parameter is named id here rather than productionRunId. It is sent in the
            /// same first position, though, so the server sees the same argument layout as for the
            /// neighbouring members.
            /// </summary>
            public Task ProductionRun_ConfirmBatchFinishedProductsAsync(Guid id, Guid productionBatchId) => connection.InvokeAsync("ProductionRun_ConfirmBatchFinishedProductsAsync", id, productionBatchId);
            public Task ProductionRun_ConfirmBatchByproductsAsync(Guid id, Guid productionBatchId) => connection.InvokeAsync("ProductionRun_ConfirmBatchByproductsAsync", id, productionBatchId);
            /// <summary>
            /// There are five arguments, and crackedQuantity and dirtyQuantity are adjacent
            /// decimals. Swapping them at a call site compiles and silently sends them reversed.
            /// </summary>
            public Task ProductionRun_ConfirmSupplyBatchAsync(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity) => connection.InvokeAsync("ProductionRun_ConfirmSupplyBatchAsync", productionRunId, productionBatchId, productionRunSupplyBatchId, crackedQuantity, dirtyQuantity);
            public Task ProductionRun_FinishBatchAsync(Guid productionRunId, Guid productionBatchId) => connection.InvokeAsync("ProductionRun_FinishBatchAsync", productionRunId, productionBatchId);
            /// <summary>
            /// Returns the server's bool for the given egg grader. Every call makes a fresh round
            /// trip, and nothing is cached here.
            /// </summary>
            public Task<bool> ProductionRun_IsEggGraderCommittedAsync(Guid eggGraderId) => connection.InvokeAsync<bool>("ProductionRun_IsEggGraderCommittedAsync", eggGraderId);
            /// <summary>
            /// The status and type lookup lists share the includes and includeDeleted pair.
            /// includeDeleted is forwarded as given, so the server decides what counts as deleted.
            /// </summary>
            public Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductionRunStatus>>("ProductionRunStatus_GetAllAsync", includes, includeDeleted);
            public Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductionRunSupplyStatus>>("ProductionRunSupplyStatus_GetAllAsync", includes, includeDeleted);
            public Task<List<ProductionState>> ProductionState_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductionState>>("ProductionState_GetAllAsync", includes, includeDeleted);
            public Task<List<ProductType>> ProductType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<ProductType>>("ProductType_GetAllAsync", includes, includeDeleted);
            public Task<Series> Series_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<Series>("Series_FindByIdAsync", id, includes);
            public Task<Series> Series_FindByCodeAsync(string code, string[] includes) => connection.InvokeAsync<Series>("Series_FindByCodeAsync", code, includes);
            public Task<List<Series>> Series_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Series>>("Series_GetAllAsync", includes, includeDeleted);
            public Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Series>>("Series_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            /// <summary>
            /// pageNumber and pageSize go to the server unchecked. Whether page numbering starts at
            /// zero or one is decided by the server's paging, not here.
            /// </summary>
            public Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes) => connection.InvokeAsync<PaginatedResult<Series>>("Series_GetPaginatedAsync", pageNumber, pageSize, search, includes);
            /// <summary>
            /// First, last, next and previous all send a list of SerializableOrderCriterion so the
            /// server can order the set. Next and previous add the current id as the first
            /// argument, which shifts the other arguments one place along.
            /// </summary>
            public Task<Series> Series_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Series>("Series_GetFirstAsync", orderCriteria, includes);
            public Task<Series> Series_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Series>("Series_GetLastAsync", orderCriteria, includes);
            public Task<Series> Series_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Series>("Series_GetNextAsync", currentId, orderCriteria, includes);
            public Task<Series> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Series>("Series_GetPreviousAsync", currentId, orderCriteria, includes);
            public Task<Guid> Series_AddAsync(Series series) => connection.InvokeAsync<Guid>("Series_AddAsync", series);
            public Task<Guid> Series_UpdateAsync(Series series) => connection.InvokeAsync<Guid>("Series_UpdateAsync", series);
            /// <summary>
            /// Series delete mirrors the mapping delete: the entity itself is sent and a bool comes
            /// back.
            /// </summary>
            public Task<bool> Series_DeleteAsync(Series series) => connection.InvokeAsync<bool>("Series_DeleteAsync", series);
            public Task<StockTrackingType> StockTrackingType_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<StockTrackingType>("StockTrackingType_FindByIdAsync", id, includes);
            public Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[] includes, bool includeDeleted) => connection.InvokeAsync<List<StockTrackingType>>("StockTrackingType_GetAllAsync", includes, includeDeleted);
            public Task<Supplier> Supplier_FindByIdAsync(Guid id, string[] includes) => connection.InvokeAsync<Supplier>("Supplier_FindByIdAsync", id, includes);
            public Task<Supplier> Supplier_FindByCodeAsync(string code, string[] includes) => connection.InvokeAsync<Supplier>("Supplier_FindByCodeAsync", code, includes);
            /// <summary>
            /// Supplier_GetAllAsync places search and a SupplierFilter ahead of the usual includes
            /// and includeDeleted pair, giving four positional arguments.
            /// </summary>
            public Task<List<Supplier>> Supplier_GetAllAsync(string search, SupplierFilter filter, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Supplier>>("Supplier_GetAllAsync", search, filter, includes, includeDeleted);
            public Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) => connection.InvokeAsync<List<Supplier>>("Supplier_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
            /// <summary>
            /// The paginated supplier query also takes the filter, placed after search and before
            /// includes. The Series variant has no filter argument, so the two layouts differ.
            /// </summary>
            public Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string search, SupplierFilter filter, string[] includes) => connection.InvokeAsync<PaginatedResult<Supplier>>("Supplier_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
            /// <summary>
            /// Returns the first supplier under the given ordering. The order list is forwarded
            /// exactly as passed, so an empty list reaches the server unchanged.
            /// </summary>
            public Task<Supplier> Supplier_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[] includes) => connection.InvokeAsync<Supplier>("Supplier_GetFirstAsync", orderCriteria, includes);
        }
    }
}
