/*
 * Adds more hub methods for series, stock tracking types, suppliers, terminals, terminal screens,
 * states and templates, mostly as direct calls into injected services, plus methods that relay
 * print requests to terminals. The add, update, delete and save methods await their service and
 * then fire a Created, Updated, Deleted or Changed event at Clients.Others without awaiting it.
 * TerminalState add and update send no event. The PrintServer methods look up the SignalR
 * connection id stored for a terminal in _terminalConnections, call a method on that one client
 * and wait for its boolean answer, turning each failure along the way into false.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Server.Services;
using Shared.Common.Common;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Entities;
using Microsoft.AspNetCore.SignalR;
using Microsoft.AspNetCore.Authorization;
using System.Security.Claims;
using Microsoft.EntityFrameworkCore;

namespace Server.Hubs;

#pragma warning disable IDE0130
public partial class ApiHub : Hub<IApiHubClient>, IApiHub
#pragma warning restore IDE0130
{
    /// <summary>
    /// A null criteria list reaches the service as null; otherwise each entry is converted into a
    /// criterion typed for Series.
    /// </summary>
    public async Task<Series?> Series_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Series>(soc)).ToList();
        return await _seriesService.GetPreviousAsync(currentId, orderBy, includes);
    }


    public async Task<Guid> Series_AddAsync(Series series)
    {
        Guid result;
        result = await _seriesService.AddAsync(series);
        // The returned Task is neither awaited nor assigned. The add therefore completes for the
        // caller without waiting for the broadcast, and a send failure is not reported back.
        Clients.Others.Series_Created(result);
        return result;
    }

    public async Task<Guid> Series_UpdateAsync(Series series)
    {
        Guid result;
        result = await _seriesService.UpdateAsync(series);
        Clients.Others.Series_Updated(result);
        return result;
    }

    public async Task<bool> Series_DeleteAsync(Series series)
    {
        bool result;
        result = await _seriesService.DeleteAsync(series);
        // Id! only silences the nullable warning; .Value still throws InvalidOperationException
        // when series.Id is null. Deleted is sent whatever boolean the service returns.
        Clients.Others.Series_Deleted(series.Id!.Value);
        return result;
    }


    public async Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _stockTrackingTypeService.FindByIdAsync(id, includes);
    }

    /// <summary>
    /// includes is typed string?[]? here, which allows null entries inside the array, unlike the
    /// string[]? used by FindByIdAsync.
    /// </summary>
    public async Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        return await _stockTrackingTypeService.GetAllAsync(includes, includeDeleted);
    }


    /// <summary>
    /// All four arguments are forwarded unchanged, and nulls stay null.
    /// </summary>
    public async Task<List<Supplier>> Supplier_GetAllAsync(string? search = null, SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _supplierService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<Supplier?> Supplier_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _supplierService.FindByIdAsync(id, includes);
    }

    public async Task<Supplier?> Supplier_FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _supplierService.FindByCodeAsync(code, includes);
    }

    public async Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _supplierService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// The paging values are passed through without checks, so the service decides what a zero or
    /// negative page means.
    /// </summary>
    public async Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, SupplierFilter? supplierFilter = null, string[]? includes = null)
    {
        return await _supplierService.GetPaginatedAsync(pageNumber, pageSize, search, supplierFilter, includes);
    }

    public async Task<Supplier?> Supplier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
        return await _supplierService.GetFirstAsync(orderBy, includes);
    }

    public async Task<Supplier?> Supplier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
        return await _supplierService.GetLastAsync(orderBy, includes);
    }

    public async Task<Supplier?> Supplier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
        return await _supplierService.GetNextAsync(currentId, orderBy, includes);
    }

    public async Task<Supplier?> Supplier_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Supplier>(soc)).ToList();
        return await _supplierService.GetPreviousAsync(currentId, orderBy, includes);
    }

    /// <summary>
    /// Failures are rethrown as HubException because SignalR passes a HubException's message to the
    /// calling client. Other exception types reach the client without their message unless detailed
    /// errors are enabled.
    /// </summary>
    public async Task<Guid> Supplier_SaveAsync(Supplier supplier)
    {
        try
        {
            // This is taken before saving so that the Created or Updated choice follows the
            // incoming entity: a null Id means the supplier is new.
            var isNew = supplier.Id is null;
            Guid result;
            result = await _supplierService.SaveAsync(supplier);
            // The broadcast is not awaited, so a failure inside its task does not reach the catch
            // below. Only errors thrown by the save itself get wrapped.
            if (isNew)
                Clients.Others.Supplier_Created(result);
            else
                Clients.Others.Supplier_Updated(result);

            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Supplier_SaveAsync - Wrapping exception of type {ex.GetType()} and message: {ex.Message}");
            // The original exception is kept as InnerException on the server side, while the
            // client sees only ex.Message.
            throw new HubException(ex.Message, ex);
        }
    }

    /// <summary>
    /// The Deleted event is sent whatever boolean the service returns, and supplier.Id.Value throws
    /// if Id is null.
    /// </summary>
    public async Task<bool> Supplier_DeleteAsync(Supplier supplier)
    {
        bool result;
        result = await _supplierService.DeleteAsync(supplier);
        Clients.Others.Supplier_Deleted(supplier.Id!.Value);
        return result;
    }

    public async Task<SaveManyResult> Supplier_SaveManyAsync(List<Supplier> suppliers)
    {
        SaveManyResult result;
        result = await _supplierService.SaveManyAsync(suppliers);
        // Only the created and updated ids come from the result, and the deleted list is always
        // empty, so a bulk save never reports deletions. For example, a result with three created
        // ids and two updated ids sends Suppliers_Changed with lists of three, two and zero ids.
        Clients.Others.Suppliers_Changed(result.CreatedIds, result.UpdatedIds, new List<Guid>());
        return result;
    }


    public async Task<Terminal?> Terminal_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _terminalService.FindByIdAsync(id, includes);
    }

    public async Task<Terminal?> Terminal_FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _terminalService.FindByCodeAsync(code, includes);
    }

    public async Task<List<Terminal>> Terminal_GetAllAsync(string? search = null, TerminalFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalService.GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <summary>
    /// The type code string is forwarded as is, with no trimming or case change here.
    /// </summary>
    public async Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes = null)
    {
        return await _terminalService.GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
    }


    public async Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, TerminalFilter? filter = null, string[]? includes = null)
    {
        return await _terminalService.GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Terminal?> Terminal_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        return await _terminalService.GetFirstAsync(orderBy, includes);
    }

    public async Task<Terminal?> Terminal_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        return await _terminalService.GetLastAsync(orderBy, includes);
    }

    public async Task<Terminal?> Terminal_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        return await _terminalService.GetNextAsync(currentId, orderBy, includes);
    }

    public async Task<Terminal?> Terminal_GetPreviousAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderBy = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Terminal>(soc)).ToList();
        return await _terminalService.GetPreviousAsync(currentId, orderBy, includes);
    }

    /// <summary>
    /// The terminal add, update and delete methods follow the same pattern: await the service, then
    /// send an unawaited event keyed on the returned id, or on terminal.Id.Value for delete.
    /// </summary>
    public async Task<Guid> Terminal_AddAsync(Terminal terminal)
    {
        Guid result;
        result = await _terminalService.AddAsync(terminal);
        Clients.Others.Terminal_Created(result);
        return result;
    }

    public async Task<Guid> Terminal_UpdateAsync(Terminal terminal)
    {
        Guid result;
        result = await _terminalService.UpdateAsync(terminal);
        Clients.Others.Terminal_Updated(result);
        return result;
    }

    public async Task<bool> Terminal_DeleteAsync(Terminal terminal)
    {
        bool result;
        result = await _terminalService.DeleteAsync(terminal);
        Clients.Others.Terminal_Deleted(terminal.Id!.Value);
        return result;
    }

    public async Task<bool> PrintServer_PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        // _terminalConnections maps a terminal id to the SignalR connection id stored for it. A
        // terminal with no entry gets false at once, and no client is contacted.
        var found = _terminalConnections.TryGetValue(terminalId, out var signalRClientId);
        if (!found)
        {
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Terminal connection not found");
            return false;
        }

        // Clients.Client targets exactly one connection by its id. The ! only suppresses the
        // nullable warning after a successful lookup.
        var client = Clients.Client(signalRClientId!);
        if (client is null)
        {
            Console.WriteLine("PrintServer_PrintPalletLabelsAsync - Client is null");
            return false;
        }

        try
        {
            // Awaiting a client method that has a result makes the server wait for that terminal's
            // reply, and the terminal's own bool is returned as is. A null handlingUnitIdentifiers
            // list is passed through as null.
            var result = await client.Terminal_PrintPalletLabelsAsync(documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Terminal_PrintLabelsAsync - Exception: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// This uses the same lookup, target and call steps as PrintServer_PrintPalletLabelsAsync, but
    /// invokes the terminal's document print method with no identifier list.
    /// </summary>
    public async Task<bool> PrintServer_PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        var found = _terminalConnections.TryGetValue(terminalId, out var signalRClientId);
        if (!found)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Terminal connection not found");
            return false;
        }

        var client = Clients.Client(signalRClientId!);
        if (client is null)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Client is null");
            return false;
        }

        Console.WriteLine("PrintServer_PrintDocumentAsync - Calling Terminal_PrintDocumentAsync in client");
        try
        {
            var result = await client.Terminal_PrintDocumentAsync(documentId, printer, reportId, numCopies);
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("PrintServer_PrintDocumentAsync - Exception: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// This offline variant passes offlineShippingId and an optional ssccCodes list, and logs the
    /// terminal's answer before returning it.
    /// </summary>
    public async Task<bool> PrintServer_PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        var found = _terminalConnections.TryGetValue(terminalId, out var signalRClientId);
        if (!found)
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Terminal connection not found");
            return false;
        }

        var client = Clients.Client(signalRClientId!);
        if (client is null)
        {
            Console.WriteLine("PrintServer_PrintOfflinePalletLabelsAsync - Client is null");
            return false;
        }

        try
        {
            var result = await client.Terminal_PrintOfflinePalletLabelsAsync(offlineShippingId, printer, reportId, numCopies, ssccCodes);
            Console.WriteLine($"Terminal_PrintOfflinePalletLabelsAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Terminal_PrintOfflinePalletLabelsAsync - Exception: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// The shipment variant logs both before and after the client call, so the console shows
    /// whether the terminal answered and what it returned.
    /// </summary>
    public async Task<bool> PrintServer_PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        var found = _terminalConnections.TryGetValue(terminalId, out var signalRClientId);
        if (!found)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Terminal connection not found");
            return false;
        }

        var client = Clients.Client(signalRClientId!);
        if (client is null)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Client is null");
            return false;
        }

        Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Calling Terminal_PrintDocumentAsync in client");
        try
        {
            var result = await client.Terminal_PrintOfflineShipmentAsync(offlineShipmentId, printer, reportId, numCopies);
            Console.WriteLine($"PrintServer_PrintOfflineShipmentAsync - result: {result}");
            return result;
        }
        catch (Exception ex)
        {
            Console.WriteLine("PrintServer_PrintOfflineShipmentAsync - Exception: " + ex.Message);
            return false;
        }
    }


    /// <summary>
    /// The terminal screen and template lookups here are pass-throughs and send no notifications.
    /// </summary>
    public async Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalScreenService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<TerminalState?> TerminalState_FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _terminalStateService.FindByIdAsync(id, includes);
    }

    public async Task<List<TerminalState>> TerminalState_GetAllAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalStateService.GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalStateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// Unlike the other add and update methods in this class, terminal state changes are not
    /// broadcast to other clients; the service's id is only returned to the caller.
    /// </summary>
    public async Task<Guid> TerminalState_AddAsync(TerminalState terminalState)
    {
        return await _terminalStateService.AddAsync(terminalState);
    }

    public async Task<Guid> TerminalState_UpdateAsync(TerminalState terminalState)
    {
        return await _terminalStateService.UpdateAsync(terminalState);
    }

    public async Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string?[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalTemplateService.GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// GetUpdatedSinceAsync forwards the DateTime as given; what counts as updated is decided by
    /// the service.
    /// </summary>
    public async Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _terminalTemplateService.GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
