/*
 * Stock of a product at an optional location and unit; only QuantityOnHand, not AvailableQuantity,
 * is compared with the minimum to pick a LowStockStatus.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Stock of a product at a location against the minimum configured for it.
/// </summary>
public class ProductLocationLowStockBalance
{
    public Product Product { get; set; } = null!;
    public Location? Location { get; set; }
    public UOM? UOM { get; set; }
    public decimal QuantityOnHand { get; set; }
    public decimal AvailableQuantity { get; set; }
    public decimal MinimumQuantity { get; set; }

    public bool IsBelowMinimum => QuantityOnHand < MinimumQuantity;

    /// <summary>
    /// Out of stock is checked first: with minimum 5, on hand 0 gives OutOfStock, 3 gives Low, and
    /// 5 gives Normal because the test is strict.
    /// </summary>
    public LowStockStatusCode StatusCode => QuantityOnHand <= 0
        ? LowStockStatusCode.OutOfStock
        : IsBelowMinimum ? LowStockStatusCode.Low : LowStockStatusCode.Normal;

    public LowStockStatus Status => LowStockStatus.FromCode(StatusCode);

    public bool IsOutOfStock => QuantityOnHand <= 0;
}
