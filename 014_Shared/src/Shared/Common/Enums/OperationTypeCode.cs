/*
 * Ten operation kinds, numbered 0 to 9 in declared order.
 */
namespace Shared.Common.Enums;

public enum OperationTypeCode
{
    Incoming,
    Outgoing,
    Internal,
    External,
    Hatchery,
    Adjustment,
    PackagingConversion,
    Production,
    ProductionIn,
    ProductionOut
}
