/*
 * Implements IApiHub on the client by turning each method call into a SignalR hub invocation over
 * the class's connection. Each method passes a fixed target string and its own parameters, in
 * declaration order, to InvokeAsync<T>. It returns the task that completes when the server's
 * completion message has been deserialized into T. The methods share no state except that
 * connection, so it must be started before any call; invoking on a connection that is not
 * connected makes the returned task fault. Errors thrown by the server method surface as a faulted
 * task, typically a HubException. The hub protocol binds arguments by position, so the target
 * name, parameter order and count must match the server method exactly.
 */
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Logging;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Shared.Client.Proxies;

public static partial class HubConnectionExtensions
{
private sealed partial class GeneratedIApiHub : IApiHub
{
/// <summary>
/// Sends the order criteria list and the includes array as two positional arguments; because the
/// result type is nullable, a null completion value resolves the task with null instead of faulting
/// it.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Supplier?> Supplier_GetLastAsync(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Supplier?>("Supplier_GetLastAsync", orderCriteria, includes);
/// <summary>
/// currentId travels first, ahead of the order criteria and includes; reordering these would break
/// positional binding on the server, and the task would fault instead of returning a supplier.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Supplier?> Supplier_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Supplier?>("Supplier_GetNextAsync", currentId, orderCriteria, includes);
/// <summary>
/// Identical argument layout to Supplier_GetNextAsync, with only the target string differing, so a
/// change to one server signature usually means changing both methods together.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Supplier?> Supplier_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Supplier?>("Supplier_GetPreviousAsync", currentId, orderCriteria, includes);
/// <summary>
/// The whole Supplier is serialized as the single argument, and the task resolves to the Guid the
/// server sends back in its completion message.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> Supplier_SaveAsync(global::Shared.Common.Entities.Supplier supplier) =>
connection.InvokeAsync<global::System.Guid>("Supplier_SaveAsync", supplier);
/// <summary>
/// Resolves to the server's Boolean; a false result and a faulted task are different outcomes, so
/// callers must handle both.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> Supplier_DeleteAsync(global::Shared.Common.Entities.Supplier supplier) =>
connection.InvokeAsync<global::System.Boolean>("Supplier_DeleteAsync", supplier);
/// <summary>
/// The entire list goes out as one argument in one invocation rather than one call per supplier, so
/// a batch costs a single round trip and yields a single SaveManyResult.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Interfaces.SaveManyResult> Supplier_SaveManyAsync(global::System.Collections.Generic.List<global::Shared.Common.Entities.Supplier> suppliers) =>
connection.InvokeAsync<global::Shared.Common.Interfaces.SaveManyResult>("Supplier_SaveManyAsync", suppliers);
/// <summary>
/// The includes array is forwarded unchanged, so how null or an empty array is treated is decided
/// entirely by the server.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_FindByIdAsync", id, includes);
/// <summary>
/// Same shape as Terminal_FindByIdAsync but keyed by a string; the code is sent verbatim, with no
/// trimming or case change on the client.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_FindByCodeAsync(global::System.String code, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_FindByCodeAsync", code, includes);
/// <summary>
/// Four positional arguments in the order search, filter, includes, includeDeleted; the
/// TerminalFilter object is passed through as-is for the server to apply.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetAllAsync(global::System.String search, global::Shared.Common.Filters.TerminalFilter filter, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetAllAsync", search, filter, includes, includeDeleted);
/// <summary>
/// The terminal type code is sent verbatim, and the server's list comes back as a new List instance
/// built by deserialization.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetByTerminalTypeCodeAsync(global::System.String terminalTypeCode, string[] includes) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetByTerminalTypeCodeAsync", terminalTypeCode, includes);
/// <summary>
/// The DateTime goes through the hub protocol's serializer, so how its Kind and offset survive the
/// trip depends on that protocol, not on this method.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>> Terminal_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.Terminal>>("Terminal_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
/// <summary>
/// pageNumber and pageSize precede search, filter and includes; the client does no range check, so
/// zero or negative page values reach the server untouched.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>> Terminal_GetPaginatedAsync(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.TerminalFilter filter, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.Terminal>>("Terminal_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
/// <summary>
/// Unlike the UOM variants, the Terminal first/last/next/previous calls take no filter, only order
/// criteria and includes.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_GetFirstAsync(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_GetFirstAsync", orderCriteria, includes);
/// <summary>
/// Same two arguments as Terminal_GetFirstAsync; only the target string decides which end of the
/// ordering the server uses.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_GetLastAsync(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_GetLastAsync", orderCriteria, includes);
/// <summary>
/// currentId is the first argument, followed by the order criteria and includes, matching the
/// Supplier navigation layout.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_GetNextAsync", currentId, orderCriteria, includes);
/// <summary>
/// Mirrors Terminal_GetNextAsync argument for argument, so the server methods behind both targets
/// must accept the same parameter order.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.Terminal?> Terminal_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.Terminal?>("Terminal_GetPreviousAsync", currentId, orderCriteria, includes);
/// <summary>
/// Add and Update both send the whole Terminal and resolve to a Guid; they differ only in the
/// target string, which selects the server method.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> Terminal_AddAsync(global::Shared.Common.Entities.Terminal terminal) =>
connection.InvokeAsync<global::System.Guid>("Terminal_AddAsync", terminal);
/// <summary>
/// Same payload and result type as Terminal_AddAsync; choosing this target over the Add target is
/// the only thing on the client that distinguishes an update.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> Terminal_UpdateAsync(global::Shared.Common.Entities.Terminal terminal) =>
connection.InvokeAsync<global::System.Guid>("Terminal_UpdateAsync", terminal);
/// <summary>
/// Resolves to the server's Boolean answer; an exception on the server faults the task rather than
/// returning false.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> Terminal_DeleteAsync(global::Shared.Common.Entities.Terminal terminal) =>
connection.InvokeAsync<global::System.Boolean>("Terminal_DeleteAsync", terminal);
/// <summary>
/// Six positional arguments; numCopies is sent without validation, and the handling unit
/// identifiers travel as one list in the same message rather than as separate calls.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> PrintServer_PrintPalletLabelsAsync(global::System.Guid terminalId, global::System.Guid documentId, global::System.String printer, global::System.String reportId, global::System.Int32 numCopies, global::System.Collections.Generic.List<global::System.String> handlingUnitIdentifiers) =>
connection.InvokeAsync<global::System.Boolean>("PrintServer_PrintPalletLabelsAsync", terminalId, documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
/// <summary>
/// Same leading five arguments as PrintServer_PrintPalletLabelsAsync, without an identifier list,
/// so the server method must take exactly five parameters in this order.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> PrintServer_PrintDocumentAsync(global::System.Guid terminalId, global::System.Guid documentId, global::System.String printer, global::System.String reportId, global::System.Int32 numCopies) =>
connection.InvokeAsync<global::System.Boolean>("PrintServer_PrintDocumentAsync", terminalId, documentId, printer, reportId, numCopies);
/// <summary>
/// Parallels the pallet label call slot for slot, with offlineShippingId in the second position and
/// ssccCodes last; only the target string tells the server which form to use.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> PrintServer_PrintOfflinePalletLabelsAsync(global::System.Guid terminalId, global::System.Guid offlineShippingId, global::System.String printer, global::System.String reportId, global::System.Int32 numCopies, global::System.Collections.Generic.List<global::System.String> ssccCodes) =>
connection.InvokeAsync<global::System.Boolean>("PrintServer_PrintOfflinePalletLabelsAsync", terminalId, offlineShippingId, printer, reportId, numCopies, ssccCodes);
/// <summary>
/// Five arguments laid out like PrintServer_PrintDocumentAsync, with the offline shipment id in the
/// second slot.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> PrintServer_PrintOfflineShipmentAsync(global::System.Guid terminalId, global::System.Guid offlineShipmentId, global::System.String printer, global::System.String reportId, global::System.Int32 numCopies) =>
connection.InvokeAsync<global::System.Boolean>("PrintServer_PrintOfflineShipmentAsync", terminalId, offlineShipmentId, printer, reportId, numCopies);
/// <summary>
/// Takes only includes and includeDeleted, with no search or filter, so any narrowing of the list
/// is left to the server.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalScreen>> TerminalScreen_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalScreen>>("TerminalScreen_GetAllAsync", includes, includeDeleted);
/// <summary>
/// Nullable result: a null completion value resolves the task with null rather than faulting.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalState?> TerminalState_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalState?>("TerminalState_FindByIdAsync", id, includes);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>> TerminalState_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>("TerminalState_GetAllAsync", includes, includeDeleted);
/// <summary>
/// Argument order is dateTime, includes, includeDeleted, the same layout used by the other
/// GetUpdatedSince calls that take no filter.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>> TerminalState_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalState>>("TerminalState_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
/// <summary>
/// Sends the whole TerminalState and resolves to the Guid returned by the server.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> TerminalState_AddAsync(global::Shared.Common.Entities.TerminalState terminalState) =>
connection.InvokeAsync<global::System.Guid>("TerminalState_AddAsync", terminalState);
/// <summary>
/// Same payload as TerminalState_AddAsync; only the target string differs between insert and
/// update.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> TerminalState_UpdateAsync(global::Shared.Common.Entities.TerminalState terminalState) =>
connection.InvokeAsync<global::System.Guid>("TerminalState_UpdateAsync", terminalState);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetAllAsync", includes, includeDeleted);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
/// <summary>
/// Unlike Terminal_GetPaginatedAsync, no filter is sent here: four arguments in the order
/// pageNumber, pageSize, search, includes.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TerminalTemplate>>("TerminalTemplate_GetPaginatedAsync", pageNumber, pageSize, search, includes);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate?> TerminalTemplate_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate?>("TerminalTemplate_FindByIdAsync", id, includes);
/// <summary>
/// Order criteria come first and includes second; no filter is sent for templates.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate?> TerminalTemplate_GetFirstAsync(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate?>("TerminalTemplate_GetFirstAsync", orderCriteria, includes);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate?> TerminalTemplate_GetLastAsync(global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate?>("TerminalTemplate_GetLastAsync", orderCriteria, includes);
/// <summary>
/// currentId leads the arguments; the order criteria that follow must match those used to load the
/// current record for the server to compute a consistent neighbour.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate?> TerminalTemplate_GetNextAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate?>("TerminalTemplate_GetNextAsync", currentId, orderCriteria, includes);
/// <summary>
/// Mirrors TerminalTemplate_GetNextAsync with the same three arguments, with only the target string
/// differing.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TerminalTemplate?> TerminalTemplate_GetPreviousAsync(global::System.Guid currentId, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TerminalTemplate?>("TerminalTemplate_GetPreviousAsync", currentId, orderCriteria, includes);
/// <summary>
/// Add and Update for templates both resolve to a Guid, and the target string alone selects the
/// server method.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> TerminalTemplate_AddAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate) =>
connection.InvokeAsync<global::System.Guid>("TerminalTemplate_AddAsync", terminalTemplate);
public System.Threading.Tasks.Task<global::System.Guid> TerminalTemplate_UpdateAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate) =>
connection.InvokeAsync<global::System.Guid>("TerminalTemplate_UpdateAsync", terminalTemplate);
/// <summary>
/// Resolves to the server's Boolean; a server exception faults the task instead of returning false.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> TerminalTemplate_DeleteAsync(global::Shared.Common.Entities.TerminalTemplate terminalTemplate) =>
connection.InvokeAsync<global::System.Boolean>("TerminalTemplate_DeleteAsync", terminalTemplate);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalTemplateScreen>>("TerminalTemplateScreen_GetAllAsync", includes, includeDeleted);
/// <summary>
/// Only includes and includeDeleted are sent; the server returns the full list in a single
/// completion message.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>> TerminalType_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalType>>("TerminalType_GetAllAsync", includes, includeDeleted);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> TerminalPrinter_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>("TerminalPrinter_GetAllAsync", includes, includeDeleted);
/// <summary>
/// Sends the terminal id and the printer name list in one message; the returned TerminalPrinter
/// list is whatever the server sends back, and no merge happens on the client.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>> TerminalPrinter_SyncAllAsync(global::System.Guid terminalId, global::System.Collections.Generic.List<global::System.String> printers) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TerminalPrinter>>("TerminalPrinter_SyncAllAsync", terminalId, printers);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>> TradeLot_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.TradeLot>>("TradeLot_GetAllAsync", includes, includeDeleted);
/// <summary>
/// Same four-argument paging layout as TerminalTemplate_GetPaginatedAsync, with no filter.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>> TradeLot_GetPaginatedAsync(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.TradeLot>>("TradeLot_GetPaginatedAsync", pageNumber, pageSize, search, includes);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TradeLot?> TradeLot_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TradeLot?>("TradeLot_FindByIdAsync", id, includes);
/// <summary>
/// The code string is sent verbatim and the nullable result allows a null completion value.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.TradeLot?> TradeLot_FindByCodeAsync(global::System.String code, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.TradeLot?>("TradeLot_FindByCodeAsync", code, includes);
/// <summary>
/// Trade lots use a single Save target instead of separate Add and Update calls, and the task
/// resolves to the Guid the server returns.
/// </summary>
public System.Threading.Tasks.Task<global::System.Guid> TradeLot_SaveAsync(global::Shared.Common.Entities.TradeLot tradeLot) =>
connection.InvokeAsync<global::System.Guid>("TradeLot_SaveAsync", tradeLot);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM?> UOM_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.UOM?>("UOM_FindByIdAsync", id, includes);
/// <summary>
/// The UomFilter sits between search and includes; the later UOM calls place it after dateTime or
/// currentId, so its position differs from call to call.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> UOM_GetAllAsync(global::System.String search, global::Shared.Common.Filters.UomFilter filter, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>("UOM_GetAllAsync", search, filter, includes, includeDeleted);
/// <summary>
/// Four arguments: dateTime, filter, includes, includeDeleted, so the UOM filter also applies to
/// the incremental fetch, unlike the other GetUpdatedSince calls.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>> UOM_GetUpdatedSinceAsync(global::System.DateTime dateTime, global::Shared.Common.Filters.UomFilter filter, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOM>>("UOM_GetUpdatedSinceAsync", dateTime, filter, includes, includeDeleted);
/// <summary>
/// Five arguments in the order pageNumber, pageSize, search, filter, includes; page values are not
/// checked on the client.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.UOM>> UOM_GetPaginatedAsync(global::System.Int32 pageNumber, global::System.Int32 pageSize, global::System.String search, global::Shared.Common.Filters.UomFilter filter, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Common.PaginatedResult<global::Shared.Common.Entities.UOM>>("UOM_GetPaginatedAsync", pageNumber, pageSize, search, filter, includes);
/// <summary>
/// Unlike the Terminal navigation calls, UOM navigation sends the filter first, then order criteria
/// and includes.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM?> UOM_GetFirstAsync(global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.UOM?>("UOM_GetFirstAsync", filter, orderCriteria, includes);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM?> UOM_GetLastAsync(global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.UOM?>("UOM_GetLastAsync", filter, orderCriteria, includes);
/// <summary>
/// currentId comes before the filter, giving four positional arguments that must line up with the
/// server method.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM?> UOM_GetNextAsync(global::System.Guid currentId, global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.UOM?>("UOM_GetNextAsync", currentId, filter, orderCriteria, includes);
/// <summary>
/// Same layout as UOM_GetNextAsync, with only the target string differing.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.UOM?> UOM_GetPreviousAsync(global::System.Guid currentId, global::Shared.Common.Filters.UomFilter filter, global::System.Collections.Generic.List<global::Shared.Common.Common.SerializableOrderCriterion> orderCriteria, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.UOM?>("UOM_GetPreviousAsync", currentId, filter, orderCriteria, includes);
public System.Threading.Tasks.Task<global::System.Guid> UOM_AddAsync(global::Shared.Common.Entities.UOM uom) =>
connection.InvokeAsync<global::System.Guid>("UOM_AddAsync", uom);
public System.Threading.Tasks.Task<global::System.Guid> UOM_UpdateAsync(global::Shared.Common.Entities.UOM uom) =>
connection.InvokeAsync<global::System.Guid>("UOM_UpdateAsync", uom);
/// <summary>
/// Resolves to the server's Boolean; a server-side exception faults the task instead.
/// </summary>
public System.Threading.Tasks.Task<global::System.Boolean> UOM_DeleteAsync(global::Shared.Common.Entities.UOM uom) =>
connection.InvokeAsync<global::System.Boolean>("UOM_DeleteAsync", uom);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>> UOMCategory_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>>("UOMCategory_GetAllAsync", includes, includeDeleted);
/// <summary>
/// dateTime, includes and includeDeleted, with no filter, unlike the UOM incremental fetch.
/// </summary>
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>> UOMCategory_GetUpdatedSinceAsync(global::System.DateTime dateTime, string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.UOMCategory>>("UOMCategory_GetUpdatedSinceAsync", dateTime, includes, includeDeleted);
public System.Threading.Tasks.Task<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>> User_GetAllAsync(string[] includes, global::System.Boolean includeDeleted) =>
connection.InvokeAsync<global::System.Collections.Generic.List<global::Shared.Common.Entities.User>>("User_GetAllAsync", includes, includeDeleted);
public System.Threading.Tasks.Task<global::Shared.Common.Entities.User?> User_FindByIdAsync(global::System.Guid id, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.User?>("User_FindByIdAsync", id, includes);
/// <summary>
/// The username is sent verbatim, with no trimming or case change on the client.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.User?> User_FindByUsernameAsync(global::System.String username, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.User?>("User_FindByUsernameAsync", username, includes);
/// <summary>
/// The pin code string is passed unchanged as an argument; no hashing or trimming happens on the
/// client, and a null result resolves the task with null.
/// </summary>
public System.Threading.Tasks.Task<global::Shared.Common.Entities.User?> User_FindByPinCodeAsync(global::System.String pinCode, string[] includes) =>
connection.InvokeAsync<global::Shared.Common.Entities.User?>("User_FindByPinCodeAsync", pinCode, includes);
}
}
