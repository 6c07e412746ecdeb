/*
 * Describes a product by number and name; every other field has a default.
 */
namespace Shared.Common.Entities;

public record Product(
    long Number,
    string Name,
    string? Description = null,
    decimal SalesPrice = 0,
    UnitOfMeasure UnitOfMeasures = UnitOfMeasure.Piece,
    SupplyMode SupplyMode = SupplyMode.None,
    short? Decimals = null
)
{
}

public enum UnitOfMeasure
{
    /// <summary>
    /// Piece is zero, so it equals default(UnitOfMeasure).
    /// </summary>
    Piece = 0,
    Kilogram = 1,
    Meter = 2,
}

public enum SupplyMode
{
    None,
    Marked,
    Manual,
    Continuous
}
