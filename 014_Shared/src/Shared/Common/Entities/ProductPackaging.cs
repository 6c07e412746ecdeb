namespace Shared.Common.Entities;

/// <summary>
/// A package of a product (Quantity units of UOM), with its own GTIN and its packing material lines.
/// </summary>
public class ProductPackaging : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string AltReference { get; set; } = string.Empty;
    public string GTIN { get; set; } = string.Empty;
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public List<ProductPackagingLine> ProductPackagingLines { get; set; } = [];
}
