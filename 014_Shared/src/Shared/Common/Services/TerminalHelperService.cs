using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Shared.Common.Services;

/// <summary>
/// Terminal lookups shared by the server and the terminals.
/// </summary>
public class TerminalHelperService
{
    private readonly ITerminalService _terminalService;

    public TerminalHelperService(ITerminalService terminalService)
    {
        _terminalService = terminalService;
    }

    /// <summary>
    /// The active main production terminal of the egg grader, with its series.
    /// </summary>
    public async Task<Terminal> GetMainProductionTerminalAsync(Guid eggGraderId)
    {
        var filter = new TerminalFilter { IsActive = true, IsMainProductionTerminal = true };
        var terminals = await _terminalService.GetAllAsync(null, filter, [nameof(Terminal.Series)]);
        return terminals.FirstOrDefault(t => t.EggGraderId == eggGraderId)
            ?? throw new Exception("Terminal principal de produção da classificadora não encontrado");
    }
}
