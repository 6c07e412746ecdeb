using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

/// <summary>
/// What must be produced of a product for a promised delivery date, after the stock on hand.
/// </summary>
public class ProductionRequirement
{
    public DateTime PromisedDeliveryDate { get; set; }
    public Product Product { get; set; } = null!;
    public UOM Uom { get; set; } = null!;
    public decimal OrderedQuantity { get; set; }
    public decimal QuantityInStock { get; set; }
    public decimal QuantityToProduce { get; set; }
    public List<CustomerDemand> CustomerBreakdown { get; set; } = [];
    public List<Guid> ProductPackagingIds { get; set; } = [];

    public string ProductName => Product?.Name ?? string.Empty;
}
