/*
 * Lists the navigations loaded with a terminal for its detail screen.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// What the terminal detail loads with a terminal.
/// </summary>
public static partial class TerminalUtil
{
    /// <summary>
    /// Each entry is a single navigation name with no dotted path, so entities related to these are
    /// not loaded. A screen that needs deeper data must add paths such as those in
    /// QuickMovementIncludes.
    /// </summary>
    public static string[] EditIncludes =>
    [
        nameof(Terminal.BatchConfirmationPolicy),
        nameof(Terminal.Location),
        nameof(Terminal.Series),
        nameof(Terminal.EggGrader),
        nameof(Terminal.ComponentLocation),
        nameof(Terminal.FinishedProductLocation),
        nameof(Terminal.TerminalTemplate),
        nameof(Terminal.TerminalType),
        nameof(Terminal.TerminalQuickLocations),
        nameof(Terminal.TerminalPrinters),
        nameof(Terminal.TerminalDocumentTemplateRules),
        nameof(Terminal.DocumentPrinterTerminal),
        nameof(Terminal.PalletLabelPrinterTerminal),
        nameof(Terminal.ExpPalletLabelPrinterTerminal),
        nameof(Terminal.PackagingLabelPrinterTerminal)
    ];
}
