namespace Shared.Common.Enums;

public enum StockMovementDirection
{
    In,
    Out
}
