using Shared.Common.Entities;

namespace Shared.Common.Util;

public static partial class TerminalUtil
{
    /// <summary>
    /// What the quick movement screen loads with the terminal: its series and its quick locations.
    /// </summary>
    public static string[] QuickMovementIncludes =>
    [
        nameof(Terminal.Series),
        nameof(Terminal.TerminalQuickLocations),
        $"{nameof(Terminal.TerminalQuickLocations)}.{nameof(TerminalQuickLocation.Location)}"
    ];
}
