/*
 * Sends print requests for a terminal through the API client's hub and returns the hub's boolean
 * answer. Each method names a printer, a report Id and a copy count, and the hub does the
 * printing.
 */
using Shared.Client.Interfaces;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Interfaces;

namespace Shared.Client.Services;
public class ApiPrintServerService
{
    private readonly IApiClient _apiClient;

    public ApiPrintServerService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// handlingUnitIdentifiers is passed on as given, including null; what null selects is left to
    /// the hub.
    /// </summary>
    public async Task<bool> PrintPalletLabelsAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
    {
        return await _apiClient.Hub.PrintServer_PrintPalletLabelsAsync(terminalId, documentId, printer, reportId, numCopies, handlingUnitIdentifiers);
    }

    public async Task<bool> PrintDocumentAsync(Guid terminalId, Guid documentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintDocumentAsync(terminalId, documentId, printer, reportId, numCopies);
    }

    /// <summary>
    /// Offline variants take an offline shipping or shipment Id in place of a document Id, and
    /// ssccCodes is passed on unchanged, null included.
    /// </summary>
    public async Task<bool> PrintOfflinePalletLabelsAsync(Guid terminalId, Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
    {
        return await _apiClient.Hub.PrintServer_PrintOfflinePalletLabelsAsync(terminalId, offlineShippingId, printer, reportId, numCopies, ssccCodes);
    }

    public async Task<bool> PrintOfflineShipmentAsync(Guid terminalId, Guid offlineShipmentId, string printer, string reportId, int numCopies)
    {
        return await _apiClient.Hub.PrintServer_PrintOfflineShipmentAsync(terminalId, offlineShipmentId, printer, reportId, numCopies);
    }
}
