/*
 * Holds an immutable summary of a stock listing for printing: a row count, four distinct counts
 * and three decimal totals, each set only through an object initializer.
 */
namespace Shared.Common.Dtos.Print;

public sealed record StockListingTotalsDto
{
    public required int RowCount { get; init; }

    public required int DistinctProductCount { get; init; }

    public required int DistinctLocationCount { get; init; }

    public required int DistinctLotCount { get; init; }

    public required int DistinctHandlingUnitCount { get; init; }

    public required decimal TotalQuantity { get; init; }

    public required decimal TotalAvailable { get; init; }

    public required decimal TotalReserved { get; init; }

    /// <summary>
    /// Builds a new record with every count and total at zero, which satisfies all required
    /// members; because records compare by value, two results of this call are equal.
    /// </summary>
    public static StockListingTotalsDto Empty() => new()
    {
        RowCount = 0,
        DistinctProductCount = 0,
        DistinctLocationCount = 0,
        DistinctLotCount = 0,
        DistinctHandlingUnitCount = 0,
        TotalQuantity = 0m,
        TotalAvailable = 0m,
        TotalReserved = 0m
    };
}
