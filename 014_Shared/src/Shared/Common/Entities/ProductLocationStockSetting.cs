namespace Shared.Common.Entities;

/// <summary>
/// Minimum stock of a product at a location (below it the product shows as low stock).
/// </summary>
public class ProductLocationStockSetting : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? LocationId { get; set; }
    public decimal MinimumStock { get; set; }

    public Product? Product { get; set; }
    public Location? Location { get; set; }
}
