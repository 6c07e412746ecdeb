/*
 * Forwards each IApiHub call for egg producer sites, egg production systems, egg sizes, employees,
 * handling units, handling unit types, inventory and locations to a SignalR hub through the shared
 * connection field. Each member is one expression: it calls the SignalR client's InvokeAsync with
 * a method name string equal to its own name, passes its arguments in declaration order, and
 * returns that task without awaiting it. Nothing is checked, defaulted or converted on the client,
 * so null includes, null filters, empty lists and odd page numbers reach the server exactly as
 * given. Results are deserialized into the declared return type, and errors raised on the server
 * or by the connection reach the caller through the returned task.
 */
using Microsoft.AspNetCore.SignalR.Client;

using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
    private sealed partial class GeneratedIApiHub : IApiHub
    {
        /// <summary>
        /// The entity is serialized for the hub call, so the server works on its own copy and the
        /// caller's instance is not changed by this call. Only the Guid the server sends back comes
        /// home; a caller that needs the stored state has to fetch it again, for example with a
        /// find-by-id call.
        /// </summary>
        public Task<Guid> EggProducerSite_AddAsync(EggProducerSite eggProducerSite) => connection.InvokeAsync<Guid>("EggProducerSite_AddAsync", eggProducerSite);
        /// <summary>
        /// The hub method name string, not the C# method name, selects the server method. Renaming
        /// this member without changing the string keeps calling the old server method, and a
        /// string with no matching server method makes the returned task fault.
        /// </summary>
        public Task<Guid> EggProducerSite_UpdateAsync(EggProducerSite eggProducerSite) => connection.InvokeAsync<Guid>("EggProducerSite_UpdateAsync", eggProducerSite);
        /// <summary>
        /// Add, Update and Save share the same argument and Guid result, so the client cannot tell
        /// them apart by type. The string alone decides which server method runs.
        /// </summary>
        public Task<Guid> EggProducerSite_SaveAsync(EggProducerSite eggProducerSite) => connection.InvokeAsync<Guid>("EggProducerSite_SaveAsync", eggProducerSite);
        /// <summary>
        /// The bool is whatever the server returns. The client does not inspect it, and a false
        /// result does not throw.
        /// </summary>
        public Task<bool> EggProducerSite_DeleteAsync(EggProducerSite eggProducerSite) => connection.InvokeAsync<bool>("EggProducerSite_DeleteAsync", eggProducerSite);
        /// <summary>
        /// includes is sent unchanged, including null, and includeDeleted goes after it. The server
        /// binds arguments by position, so reordering these parameters without the same change on
        /// the server swaps their meaning or breaks the call.
        /// </summary>
        public Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<EggProductionSystem>>("EggProductionSystem_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// dateTime is serialized as given, and the client does not adjust its kind or time zone.
        /// Whatever comparison the server makes uses the value exactly as the caller supplied it.
        /// </summary>
        public Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<EggProductionSystem>>("EggProductionSystem_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        /// <summary>
        /// The nullable result type lets a null reply from the server reach the caller as null
        /// instead of an exception, so callers must check the result before using it.
        /// </summary>
        public Task<EggSize?> EggSize_FindByIdAsync(Guid id, string[]? includes) => connection.InvokeAsync<EggSize?>("EggSize_FindByIdAsync", id, includes);
        public Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<EggSize>>("EggSize_GetAllAsync", includes, includeDeleted);
        /// <summary>
        /// pageNumber and pageSize go out unvalidated, so zero or negative values reach the server
        /// unchanged. search may be null, and the paginated result is whatever the server builds.
        /// </summary>
        public Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) => connection.InvokeAsync<PaginatedResult<EggSize>>("EggSize_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        public Task<List<EggSize>> EggSize_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<EggSize>>("EggSize_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        /// <summary>
        /// orderCriteria is a serialized list of criteria, and the server applies the ordering. An
        /// empty list is sent as an empty list, and the first item under that order, or null, comes
        /// back.
        /// </summary>
        public Task<EggSize?> EggSize_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<EggSize?>("EggSize_GetFirstAsync", orderCriteria, includes);
        public Task<EggSize?> EggSize_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<EggSize?>("EggSize_GetLastAsync", orderCriteria, includes);
        /// <summary>
        /// currentId and the ordering are both sent as given. The client does not check that
        /// currentId exists, so a missing item and the end of the sequence both show up only as
        /// whatever the server returns, possibly null.
        /// </summary>
        public Task<EggSize?> EggSize_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<EggSize?>("EggSize_GetNextAsync", currentId, orderCriteria, includes);
        /// <summary>
        /// Mirrors the next-item call with the same argument order. Passing the same orderCriteria
        /// to both keeps forward and backward stepping over one sequence.
        /// </summary>
        public Task<EggSize?> EggSize_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<EggSize?>("EggSize_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> EggSize_SaveAsync(EggSize eggSize) => connection.InvokeAsync<Guid>("EggSize_SaveAsync", eggSize);
        public Task<Employee?> Employee_FindByIdAsync(Guid id, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_FindByIdAsync", id, includes);
        /// <summary>
        /// The code string is passed as typed, with no trimming or case change here. Any matching
        /// rules are the server's.
        /// </summary>
        public Task<Employee?> Employee_FindByCodeAsync(string code, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_FindByCodeAsync", code, includes);
        public Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<Employee>>("Employee_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<List<Employee>> Employee_GetAllAsync(string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<Employee>>("Employee_GetAllAsync", includes, includeDeleted);
        public Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) => connection.InvokeAsync<PaginatedResult<Employee>>("Employee_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        public Task<Employee?> Employee_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_GetFirstAsync", orderCriteria, includes);
        public Task<Employee?> Employee_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_GetLastAsync", orderCriteria, includes);
        public Task<Employee?> Employee_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Employee?> Employee_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Employee?>("Employee_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> Employee_AddAsync(Employee employee) => connection.InvokeAsync<Guid>("Employee_AddAsync", employee);
        public Task<Guid> Employee_UpdateAsync(Employee employee) => connection.InvokeAsync<Guid>("Employee_UpdateAsync", employee);
        public Task<bool> Employee_DeleteAsync(Employee employee) => connection.InvokeAsync<bool>("Employee_DeleteAsync", employee);
        /// <summary>
        /// The whole list travels in one invocation, and the per-item outcome comes back as a
        /// single SaveManyResult. An empty list is still sent.
        /// </summary>
        public Task<SaveManyResult> Employee_SaveManyAsync(List<Employee> employee) => connection.InvokeAsync<SaveManyResult>("Employee_SaveManyAsync", employee);
        /// <summary>
        /// handlingUnitIds is sent as one list, and the result maps Guids to Guids as built by the
        /// server. Duplicate ids in the request cannot produce duplicate keys in a Dictionary, so
        /// the reply has at most one entry per distinct key.
        /// </summary>
        public Task<Dictionary<Guid, Guid>> HandlingUnit_GetOriginDocumentMapAsync(List<Guid> handlingUnitIds) => connection.InvokeAsync<Dictionary<Guid, Guid>>("HandlingUnit_GetOriginDocumentMapAsync", handlingUnitIds);
        public Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes) => connection.InvokeAsync<HandlingUnit?>("HandlingUnit_FindByIdAsync", handlingUnitId, includes);
        public Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes) => connection.InvokeAsync<HandlingUnit?>("HandlingUnit_FindByLabelCodeAsync", labelCode, includes);
        /// <summary>
        /// search, filter, includes and includeDeleted are sent in that order, and either of the
        /// two nullable ones may be null.
        /// </summary>
        public Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(string? search, HandlingUnitFilter? filter, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// Returns a nullable DateTime. HandlingUnit_GetUpdatedSinceAsync takes a non-nullable
        /// DateTime, so a null here has to be handled before it can be passed on.
        /// </summary>
        public Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter, bool includeDeleted) => connection.InvokeAsync<DateTime?>("HandlingUnit_GetLastUpdatedAtAsync", filter, includeDeleted);
        public Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
        /// <summary>
        /// ids is an IEnumerable, so a lazy sequence is enumerated when the arguments are
        /// serialized for this call, not later. A sequence that throws while being enumerated makes
        /// this call fail.
        /// </summary>
        public Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes) => connection.InvokeAsync<List<HandlingUnit>>("HandlingUnit_GetByIdsAsync", ids, includes);
        public Task<Guid> HandlingUnit_SaveAsync(HandlingUnit handlingUnit) => connection.InvokeAsync<Guid>("HandlingUnit_SaveAsync", handlingUnit);
        /// <summary>
        /// Uses the non-generic InvokeAsync, which waits for the server to finish but reads no
        /// return value. The task completes once the server method completes and faults if it
        /// throws.
        /// </summary>
        public Task HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits) => connection.InvokeAsync("HandlingUnit_SyncManyAsync", handlingUnits);
        public Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<HandlingUnitType>>("HandlingUnitType_GetAllAsync", includes, includeDeleted);
        public Task<HandlingUnitType?> HandlingUnitType_FindByIdAsync(Guid id, string[]? includes) => connection.InvokeAsync<HandlingUnitType?>("HandlingUnitType_FindByIdAsync", id, includes);
        public Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<HandlingUnitType>>("HandlingUnitType_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) => connection.InvokeAsync<PaginatedResult<HandlingUnitType>>("HandlingUnitType_GetPaginatedAsync", pageNumber, pageSize, search, includes);
        public Task<HandlingUnitType?> HandlingUnitType_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<HandlingUnitType?>("HandlingUnitType_GetFirstAsync", orderCriteria, includes);
        public Task<HandlingUnitType?> HandlingUnitType_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<HandlingUnitType?>("HandlingUnitType_GetLastAsync", orderCriteria, includes);
        public Task<HandlingUnitType?> HandlingUnitType_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<HandlingUnitType?>("HandlingUnitType_GetNextAsync", currentId, orderCriteria, includes);
        public Task<HandlingUnitType?> HandlingUnitType_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<HandlingUnitType?>("HandlingUnitType_GetPreviousAsync", currentId, orderCriteria, includes);
        public Task<Guid> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType) => connection.InvokeAsync<Guid>("HandlingUnitType_AddAsync", handlingUnitType);
        public Task<Guid> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType) => connection.InvokeAsync<Guid>("HandlingUnitType_UpdateAsync", handlingUnitType);
        public Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType) => connection.InvokeAsync<bool>("HandlingUnitType_DeleteAsync", handlingUnitType);
        /// <summary>
        /// filter is not nullable here, unlike the handling unit and location filters.
        /// includeNegative and useOperationalUom are plain flags passed after it, in that order.
        /// </summary>
        public Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter, bool includeNegative, bool useOperationalUom) => connection.InvokeAsync<List<StockLevel>>("Inventory_GetStockLevelsAsync", filter, includeNegative, useOperationalUom);
        /// <summary>
        /// productTypeId may be null and is sent as null, and the list of location ids is sent even
        /// when it is empty.
        /// </summary>
        public Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId, string[]? includes) => connection.InvokeAsync<List<HandlingUnit>>("Inventory_GetHandlingUnitsInLocationsAsync", locationIds, productTypeId, includes);
        public Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter) => connection.InvokeAsync<List<StockMovement>>("Inventory_GetStockHistoryAsync", filter);
        /// <summary>
        /// A product with no balance can come back as null, so the result must be checked before
        /// use.
        /// </summary>
        public Task<StockBalance?> Inventory_GetStockBalanceAsync(Guid productId) => connection.InvokeAsync<StockBalance?>("Inventory_GetStockBalanceAsync", productId);
        /// <summary>
        /// Quantities come back as decimal values keyed by product Guid, built entirely by the
        /// server from the same InventoryFilter type used for stock history.
        /// </summary>
        public Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(InventoryFilter filter) => connection.InvokeAsync<Dictionary<Guid, decimal>>("Inventory_GetCurrentStockForProductsAsync", filter);
        public Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter filter) => connection.InvokeAsync<List<ProductQuantity>>("Inventory_GetCurrentStockForProductsAndPackagingsAsync", filter);
        /// <summary>
        /// Sends only the egg grader id and includes. Which locations count as virtual is decided
        /// by the server.
        /// </summary>
        public Task<List<Location>> Location_GetVirtualForEggGraderAsync(Guid eggGraderId, string[]? includes) => connection.InvokeAsync<List<Location>>("Location_GetVirtualForEggGraderAsync", eggGraderId, includes);
        public Task<Location?> Location_FindByIdAsync(Guid id, string[]? includes) => connection.InvokeAsync<Location?>("Location_FindByIdAsync", id, includes);
        public Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<Location>>("Location_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
        public Task<List<Location>> Location_GetAllAsync(string? search, LocationFilter? filter, string[]? includes, bool includeDeleted) => connection.InvokeAsync<List<Location>>("Location_GetAllAsync", search, filter, includes, includeDeleted);
        /// <summary>
        /// This paginated call adds a LocationFilter between search and includes, so its argument
        /// order differs from the egg size and employee paging calls. The server method must take
        /// five parameters in this same order.
        /// </summary>
        public Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string? search, LocationFilter? filter, string[]? includes) => connection.InvokeAsync<PaginatedResult<Location>>("Location_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
        public Task<Location?> Location_GetFirstAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Location?>("Location_GetFirstAsync", orderCriteria, includes);
        public Task<Location?> Location_GetLastAsync(List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Location?>("Location_GetLastAsync", orderCriteria, includes);
        public Task<Location?> Location_GetNextAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Location?>("Location_GetNextAsync", currentId, orderCriteria, includes);
        public Task<Location?> Location_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion> orderCriteria, string[]? includes) => connection.InvokeAsync<Location?>("Location_GetPreviousAsync", currentId, orderCriteria, includes);
        /// <summary>
        /// Add, Update and Delete send the full Location object. Only the returned Guid or bool
        /// reflects what the server did.
        /// </summary>
        public Task<Guid> Location_AddAsync(Location location) => connection.InvokeAsync<Guid>("Location_AddAsync", location);
        public Task<Guid> Location_UpdateAsync(Location location) => connection.InvokeAsync<Guid>("Location_UpdateAsync", location);
        public Task<bool> Location_DeleteAsync(Location location) => connection.InvokeAsync<bool>("Location_DeleteAsync", location);
    }
}
