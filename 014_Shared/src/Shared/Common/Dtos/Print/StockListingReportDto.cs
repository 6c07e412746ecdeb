namespace Shared.Common.Dtos.Print;

/// <summary>
/// The "StockListing" data source of the stock listing report: the grouping the user chose and the rows.
/// </summary>
public sealed class StockListingReportDto
{
    public required StockListingFilterDto Filters { get; init; }

    public required List<StockListingRowDto> Rows { get; init; }
}
