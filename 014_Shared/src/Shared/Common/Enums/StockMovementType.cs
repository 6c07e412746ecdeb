/*
 * Nine stock movement kinds, numbered 0 to 8 in declared order.
 */
namespace Shared.Common.Enums;

public enum StockMovementType
{
    Receipt,
    Issue,
    Transfer,
    Adjustment,
    UsePackaging,
    ReturnPackaging,
    Scrap,
    QualityHold,
    QualityRelease
}
