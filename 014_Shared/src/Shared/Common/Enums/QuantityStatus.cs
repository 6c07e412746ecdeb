/*
 * Quantity states numbered 0 to 2: none, under ordered and complete.
 */
namespace Shared.Common.Enums;

public enum QuantityStatus
{
    None,
    UnderOrdered,
    Complete
}
