using System;

namespace Shared.Common.Dtos.Print;

/// <summary>
/// One row of <see cref="StockListing.Rows"/>: a pre-resolved
/// <c>(Product × ProductPackaging × UoM × Location × Lot × HandlingUnit)</c>
/// combination along with its on-hand and available totals.
///
/// <para>The identity ships as raw <see cref="Guid"/> keys plus a denormalized
/// display tuple.</para>
/// </summary>
public sealed record StockListingRowDto
{
    public required Guid ProductId { get; init; }
    public Guid? ProductPackagingId { get; init; }
    public required Guid LocationId { get; init; }
    public Guid? LotId { get; init; }
    public Guid? HandlingUnitId { get; init; }
    public required Guid UomId { get; init; }

    public required string ProductReference { get; init; }
    public required string ProductName { get; init; }
    public required string UomName { get; init; }
    public required string UomAbbreviation { get; init; }
    public required string LocationName { get; init; }
    public string? LotCode { get; init; }
    public string? HandlingUnitIdentifier { get; init; }

    public required decimal Quantity { get; init; }
    public required decimal Available { get; init; }
}
