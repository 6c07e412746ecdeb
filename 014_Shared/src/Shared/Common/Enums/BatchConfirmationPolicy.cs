namespace Shared.Common.Enums;

public enum BatchConfirmationPolicy
{
    None,           // No secondary confirmation
    MainTerminal,   // Confirm on main terminal
    SeparateTerminal, // Require separate confirmation
    Operator = MainTerminal
}
