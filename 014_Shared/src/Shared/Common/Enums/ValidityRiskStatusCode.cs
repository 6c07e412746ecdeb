/*
 * Validity risk levels numbered 0 to 3, from Ok through Warning and Critical to Expired.
 */
namespace Shared.Common.Enums;

public enum ValidityRiskStatusCode
{
    Ok,
    Warning,
    Critical,
    Expired
}
