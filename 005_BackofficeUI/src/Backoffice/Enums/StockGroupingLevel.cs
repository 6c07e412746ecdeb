namespace Backoffice.Enums;

/// <summary>The levels the stock screen can group a product's stock by, in the order chosen.</summary>
public enum StockGroupingLevel
{
    Location,
    Lot,
    Hu
}
