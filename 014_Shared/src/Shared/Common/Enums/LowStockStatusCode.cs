/*
 * Stock level states, numbered 0 to 2 from out of stock to normal.
 */
namespace Shared.Common.Enums;

public enum LowStockStatusCode
{
    OutOfStock,
    Low,
    Normal
}
