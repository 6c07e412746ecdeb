using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// Stock of one lot with its best-before date and how close it is to expiry.
/// </summary>
public class LotValidityRisk
{
    /// <summary>Days left up to which a lot is critical.</summary>
    public const int CriticalDays = 3;

    /// <summary>Days left up to which a lot is a warning.</summary>
    public const int WarningDays = 7;

    public Product Product { get; set; } = null!;
    public Lot Lot { get; set; } = null!;
    public UOM Uom { get; set; } = null!;
    public decimal Quantity { get; set; }
    public DateTime ExpiryDate { get; set; }
    public int DaysRemaining { get; set; }

    public ValidityRiskStatusCode StatusCode => DaysRemaining < 0
        ? ValidityRiskStatusCode.Expired
        : DaysRemaining <= CriticalDays
            ? ValidityRiskStatusCode.Critical
            : DaysRemaining <= WarningDays
                ? ValidityRiskStatusCode.Warning
                : ValidityRiskStatusCode.Ok;

    public ValidityRiskStatus Status => ValidityRiskStatus.FromCode(StatusCode);
}
