/*
 * Builds, without saving, a closed stock movement document that moves part of one stock level to
 * another location. The requested quantity is converted to the product's base unit using the
 * product's unit factors. Unless negative stock is allowed, it is then checked against the
 * available stock of exactly that product, location, lot and handling unit. The result is a single
 * line with a single allocation. Failures surface as exceptions: a missing product, insufficient
 * stock or no closed status.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Common.Services;

/// <summary>
/// Builds stock movement (MS) documents for a stock level: the caller saves them.
/// </summary>
public class StockMovementHelperService
{
    /// <summary>
    /// Looked up on each call; if no status has this code, the call throws after the stock check.
    /// </summary>
    private const string ClosedStatusCode = "closed";

    private readonly IDocumentStatusService _documentStatusService;
    private readonly IInventoryService _inventoryService;
    private readonly IProductService _productService;

    public StockMovementHelperService(IDocumentStatusService documentStatusService, IInventoryService inventoryService, IProductService productService)
    {
        _documentStatusService = documentStatusService;
        _inventoryService = inventoryService;
        _productService = productService;
    }

    /// <summary>
    /// A closed MS document that moves the quantity (in the reference's unit) of the referenced
    /// stock from its location to the destination, keeping its lot and handling unit. Unless
    /// negative stock is allowed, the quantity may not exceed the available stock.
    /// </summary>
    public async Task<Document> CreateMSDocumentAsync(Series series, StockLevelReference stockLevelReference, decimal quantity, Guid destinationLocationId, bool allowNegativeStock)
    {
        // The product is read with its units only to find the conversion factor; a missing product
        // throws before any stock query.
        var product = await _productService.FindByIdAsync(stockLevelReference.ProductId, [nameof(Product.ProductUoms)])
            ?? throw new Exception("Produto não encontrado");
        // The factor is 1 when the reference already uses the base unit. Otherwise it is the
        // product unit's ToBaseFactor, and 1 again if the unit is not among the product's units,
        // so the quantity is then taken as base units. Example: 3 in a unit with ToBaseFactor 12
        // gives mainQuantity 36.
        decimal factor = stockLevelReference.UOMId == stockLevelReference.BaseUOMId
            ? 1m
            : product.ProductUoms?.FirstOrDefault(pu => pu.UOMId == stockLevelReference.UOMId)?.ToBaseFactor ?? 1;
        decimal mainQuantity = quantity * factor;

        // With allowNegativeStock the check is skipped, and a quantity above stock is accepted.
        if (!allowNegativeStock)
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = [stockLevelReference.ProductId],
                LocationIds = [stockLevelReference.LocationId],
                HandlingUnitIds = stockLevelReference.HandlingUnitId != null ? [stockLevelReference.HandlingUnitId.Value] : null,
                LotId = stockLevelReference.LotId,
                IncludeVirtual = true
            }, true, false);
            // The results are narrowed again in memory so that handling unit and lot must match
            // exactly, null included: a reference without a handling unit counts only stock with
            // none. Example: two matching levels with 20 and 16 available give 36, so 36 passes
            // and 37 throws.
            decimal available = stockLevels
                .Where(s => s.HandlingUnit?.Id == stockLevelReference.HandlingUnitId && s.Lot?.Id == stockLevelReference.LotId)
                .Sum(s => s.Available);
            if (mainQuantity > available)
            {
                throw new Exception("Stock insuficiente para o movimento");
            }
        }

        var closedStatus = await _documentStatusService.FindByCodeAsync(ClosedStatusCode)
            ?? throw new Exception("Estado fechado não encontrado");

        // Header and allocation carry the same origin and destination, and the handling unit and
        // lot stay the same at both ends, so only the location changes.
        return new Document
        {
            DocumentTypeId = DocumentType.MSId,
            SeriesId = series.Id,
            SeriesCode = series.Code,
            DocumentStatusId = closedStatus.Id,
            Date = DateTime.Now,
            OriginLocationId = stockLevelReference.LocationId,
            DestinationLocationId = destinationLocationId,
            DocumentLines =
            [
                new DocumentLine
                {
                    // Quantities are already in the base unit, so unit and main unit are both
                    // BaseUOMId with a 1/1 ratio.
                    ProductId = stockLevelReference.ProductId,
                    ProductPackagingId = stockLevelReference.ProductPackagingId,
                    UOMId = stockLevelReference.BaseUOMId,
                    MainUOMId = stockLevelReference.BaseUOMId,
                    Quantity = mainQuantity,
                    MainUOMQuantity = mainQuantity,
                    UOMToMainNumerator = 1,
                    UOMToMainDenominator = 1,
                    DocumentLineAllocations =
                    [
                        new DocumentLineAllocation
                        {
                            ProductId = stockLevelReference.ProductId,
                            ProductPackagingId = stockLevelReference.ProductPackagingId,
                            UOMId = stockLevelReference.BaseUOMId,
                            MainUOMId = stockLevelReference.BaseUOMId,
                            Quantity = mainQuantity,
                            MainUOMQuantity = mainQuantity,
                            UOMToMainNumerator = 1,
                            UOMToMainDenominator = 1,
                            LotId = stockLevelReference.LotId,
                            OriginLocationId = stockLevelReference.LocationId,
                            DestinationLocationId = destinationLocationId,
                            OriginHandlingUnitId = stockLevelReference.HandlingUnitId,
                            DestinationHandlingUnitId = stockLevelReference.HandlingUnitId
                        }
                    ]
                }
            ]
        };
    }
}
