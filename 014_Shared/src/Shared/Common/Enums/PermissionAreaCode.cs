/*
 * Thirteen areas that permissions are grouped under, numbered 0 to 12 in declared order.
 */
namespace Shared.Common.Enums;

public enum PermissionAreaCode
{
    Access,
    Security,
    System,
    Configuration,
    Collection,
    Sales,
    Purchasing,
    Stocks,
    Production,
    Shipping,
    Traceability,
    Reports,
    Integrations
}
