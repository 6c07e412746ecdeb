/*
 * Two unit of measure kinds; Simple and Base equal Global (0), while Unit and Derivative equal
 * Product (1).
 */
namespace Shared.Common.Enums;

public enum UomType
{
    Global,
    Product,
    Simple = Global,
    Base = Global,
    Unit = Product,
    Derivative = Product
}
