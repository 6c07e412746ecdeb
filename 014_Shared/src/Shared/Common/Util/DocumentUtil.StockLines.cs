/*
 * Turns a list of stock levels into document lines that move each whole stock level to one
 * destination location. Each stock level yields one item line holding one allocation. The
 * allocation keeps the lot and handling unit and takes its origin from the stock level's location.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Common.Util;

public static partial class DocumentUtil
{
    /// <summary>
    /// One item line per stock level, moving all of it (with its handling unit and lot) from where it
    /// is to the destination. The product is read again with its units for the line.
    /// </summary>
    public static async Task<List<DocumentLine>> GenerateLinesFromStockLevels(List<StockLevel> stockLevels, Location destinationLocation, IProductService productService)
    {
        var lines = new List<DocumentLine>();

        foreach (var stockLevel in stockLevels)
        {
            // Products are fetched one at a time in input order, and when the lookup returns null
            // the stock level's own product is used. The stock level's product must have an Id,
            // since Id!.Value is read.
            var product = await productService.FindByIdAsync(stockLevel.Product.Id!.Value, ProductUtil.MinimalIncludes) ?? stockLevel.Product;
            var uom = stockLevel.UOM;

            // Quantity stays in the stock level's own unit; no conversion to a base unit happens
            // here.
            var allocation = new DocumentLineAllocation
            {
                ProductId = product.Id,
                Product = product,
                ProductPackagingId = stockLevel.ProductPackaging?.Id,
                ProductPackaging = stockLevel.ProductPackaging,
                Quantity = stockLevel.Quantity,
                UOMId = uom?.Id,
                UOM = uom,
                UOMName = uom?.Name ?? string.Empty,
                UOMAbbreviation = uom?.Abbreviation ?? string.Empty,
                OriginLocationId = stockLevel.Location?.Id,
                OriginLocation = stockLevel.Location,
                DestinationLocationId = destinationLocation.Id,
                DestinationLocation = destinationLocation,
                LotId = stockLevel.Lot?.Id,
                Lot = stockLevel.Lot,
                OriginHandlingUnitId = stockLevel.HandlingUnit?.Id,
                OriginHandlingUnit = stockLevel.HandlingUnit,
                DestinationHandlingUnitId = stockLevel.HandlingUnit?.Id,
                DestinationHandlingUnit = stockLevel.HandlingUnit,
            };

            // LineNumber is taken before the add, so lines are numbered 1, 2, 3 in input order; an
            // empty input returns an empty list.
            lines.Add(new DocumentLine
            {
                LineNumber = lines.Count + 1,
                DocumentLineType = DocumentLineType.Item,
                ProductId = product.Id,
                Product = product,
                ProductReference = product.Reference,
                Description = product.Name,
                ProductPackagingId = stockLevel.ProductPackaging?.Id,
                ProductPackaging = stockLevel.ProductPackaging,
                Quantity = stockLevel.Quantity,
                UOMId = uom?.Id,
                UOM = uom,
                UOMName = uom?.Name ?? string.Empty,
                UOMAbbreviation = uom?.Abbreviation ?? string.Empty,
                DocumentLineAllocations = [allocation]
            });
        }

        return lines;
    }
}
