using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Stock of a product at one location, summed over its stock levels.
/// </summary>
public class ProductWarehouseBalance
{
    public Product Product { get; set; } = null!;
    public Location Location { get; set; } = null!;
    public UOM? UOM { get; set; }
    public decimal Quantity { get; set; }
    public decimal Available { get; set; }
}
