/*
 * Turns the session's terminal into the list of screens it can open. GetTerminalAsync loads the
 * terminal with its template, template screens and their screen records. GetScreens then reads
 * that graph, keeps active screens in sort order and pairs each known screen code with a factory
 * for its view.
 */
using System.Windows;
using Shared.Client.Managers;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Views;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;

namespace Shared.Client.Wpf.Managers;

/// <summary>
/// A screen the terminal can show: its name and how to build its view with the view model set.
/// </summary>
public class TerminalScreenEntry
{
    public required string Name { get; init; }
    public required string Code { get; init; }
    public required Func<FrameworkElement> CreateView { get; init; }
}

/// <summary>
/// Builds the screens of the session terminal's template, in the template's order. Only screens
/// that have a view model and a view here are offered; the others are skipped.
/// </summary>
public class TerminalInterfaceManager
{
    /// <summary>
    /// Include paths so that one service call returns the template, its screens and each screen's
    /// record, all of which GetScreens reads.
    /// </summary>
    private static readonly string[] TerminalIncludes =
    [
        nameof(Terminal.TerminalTemplate),
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}",
        $"{nameof(Terminal.TerminalTemplate)}.{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}",
    ];

    private readonly ITerminalService _terminalService;
    private readonly SessionManager _sessionManager;

    public TerminalInterfaceManager(ITerminalService terminalService, SessionManager sessionManager)
    {
        _terminalService = terminalService;
        _sessionManager = sessionManager;
    }

    public async Task<Terminal> GetTerminalAsync()
    {
        // A session without a terminal is reported before any server call is made.
        if (_sessionManager.TerminalId == null)
            throw new InvalidOperationException("Sessão sem terminal");

        return await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value, TerminalIncludes)
               ?? throw new Exception("Terminal não encontrado");
    }

    public List<TerminalScreenEntry> GetScreens(Terminal terminal)
    {
        // A terminal without a template yields no screens. Links with no screen or an inactive
        // screen are dropped, and sorting happens before the code match so the entries keep the
        // template's order.
        var screens = (terminal.TerminalTemplate?.TerminalTemplateScreens ?? [])
            .Where(tts => tts.TerminalScreen != null && tts.TerminalScreen.IsActive)
            .OrderBy(tts => tts.SortOrder)
            .Select(tts => tts.TerminalScreen);

        var entries = new List<TerminalScreenEntry>();
        foreach (var screen in screens)
        {
            // The view is built only when CreateView is called, each time as a new view whose view
            // model comes from the service locator.
            Func<FrameworkElement>? createView = screen.Code switch
            {
                TerminalScreen.ProductionCode => () => new ProductionRunView { DataContext = ServiceLocator.GetRequiredService<ProductionRunViewModel>() },
                TerminalScreen.QuickMovementCode => () => new QuickMovementView { DataContext = ServiceLocator.GetRequiredService<QuickMovementViewModel>() },
                _ => null
            };

            // Codes with no view here are skipped. Screens X (order 1), production (2) and quick
            // movement (3) give entries for production and quick movement only.
            if (createView != null)
                entries.Add(new TerminalScreenEntry { Name = screen.Name, Code = screen.Code, CreateView = createView });
        }

        return entries;
    }
}
