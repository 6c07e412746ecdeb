namespace Shared.Common.ValueObjects;

/// <summary>
/// Identifies one stock level: product (+ packaging) at a location, optionally in a handling unit and lot, in a unit.
/// </summary>
public class StockLevelReference
{
    public required Guid ProductId { get; set; }
    public required Guid? ProductPackagingId { get; set; }
    public required Guid LocationId { get; set; }
    public required Guid? HandlingUnitId { get; set; }
    public required Guid? LotId { get; set; }
    public required Guid UOMId { get; set; }
    public required Guid BaseUOMId { get; set; }

    public static StockLevelReference FromStockLevel(StockLevel stockLevel) => new()
    {
        ProductId = stockLevel.Product.Id!.Value,
        ProductPackagingId = stockLevel.ProductPackaging?.Id,
        LocationId = stockLevel.Location.Id!.Value,
        HandlingUnitId = stockLevel.HandlingUnit?.Id,
        LotId = stockLevel.Lot?.Id,
        UOMId = stockLevel.UOM.Id!.Value,
        BaseUOMId = stockLevel.UOM.BaseUomId ?? stockLevel.UOM.Id!.Value,
    };
}
