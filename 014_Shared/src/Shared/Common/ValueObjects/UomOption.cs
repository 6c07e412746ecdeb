/*
 * Describes one UOM a product can use, with its two conversion factors and flags for sales,
 * purchase, auto-packing and default-unit selection.
 */
using Shared.Common.Entities;

namespace Shared.Common.ValueObjects;

public class UomOption
{
    public required UOM Uom { get; init; }
    public required decimal UomFactor { get; init; }
    public required decimal ToBaseFactor { get; init; }
    public required bool UseInSales { get; init; }
    public required bool UseInPurchase { get; init; }
    public required bool AutoPack { get; init; }
    public required bool IsDefaultSalesUom { get; init; }
    public required bool IsDefaultPurchaseUom { get; init; }
}
