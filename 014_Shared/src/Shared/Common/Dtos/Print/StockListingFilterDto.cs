namespace Shared.Common.Dtos.Print;

/// <summary>
/// How the stock listing report groups its rows.
/// </summary>
public sealed class StockListingFilterDto
{
    public bool GroupByLocation { get; init; }

    public bool GroupByLot { get; init; }

    public bool GroupByHandlingUnit { get; init; }
}
