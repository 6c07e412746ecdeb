namespace Shared.Common.ValueObjects;

public partial record PackagingMaterialStockModel
{
    /// <summary>
    /// Green when the stock covers the required quantity, orange when it covers part of it,
    /// red when there is none.
    /// </summary>
    private string EvaluateColor()
        => AvailableQuantity >= RequiredQuantity ? "Green"
            : AvailableQuantity > 0 ? "Orange"
            : "Red";
}
