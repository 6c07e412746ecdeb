/*
 * Gives terminal printer data through the hub. GetAllAsync lists printers, and SyncAllAsync sends
 * one terminal's id with its printer names and returns the list the hub sends back.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalPrinterService : ITerminalPrinterService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalPrinterService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<TerminalPrinter>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.TerminalPrinter_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers)
    {
        return await _apiClient.Hub.TerminalPrinter_SyncAllAsync(terminalId, printers);
    }
}
