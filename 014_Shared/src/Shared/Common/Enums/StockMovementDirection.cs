namespace Shared.Common.Enums;

public enum StockMovementDirection
{
    In,
    Out,

    // The same two directions under the names callers use.
    Incoming = In,
    Entrance = In,
    Outgoing = Out,
    Departure = Out,
    Output = Out,
    Outflow = Out
}
