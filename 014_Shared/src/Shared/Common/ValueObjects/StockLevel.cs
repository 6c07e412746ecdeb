using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Current stock of a product (+ packaging) at a location, per handling unit and lot.
/// </summary>
public class StockLevel
{
    public Product Product { get; set; } = null!;
    public ProductPackaging ProductPackaging { get; set; } = null!;
    public Location Location { get; set; } = null!;
    public HandlingUnit HandlingUnit { get; set; } = null!;
    public Lot Lot { get; set; } = null!;
    public UOM UOM { get; set; } = null!;
    public decimal Quantity { get; set; }
    public decimal Available { get; set; }
    public DateTime? LastEnteredAt { get; set; }

    /// <summary>
    /// Display text: the product name, followed by the lot code when there is a lot.
    /// </summary>
    public string Name => Lot?.Code is { Length: > 0 } lotCode ? $"{Product?.Name} ({lotCode})" : Product?.Name ?? string.Empty;
}
