namespace Shared.Common.Entities;

/// <summary>
/// An extra unit of a product: ToBaseFactor base units make one UOM.
/// </summary>
public class ProductUom : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? UOMId { get; set; }
    public decimal ToBaseFactor { get; set; }
    public bool UseInCollection { get; set; }
    public bool UseInSales { get; set; }
    public bool UseInPurchase { get; set; }
    public bool AutoPack { get; set; }

    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
