/*
 * Works out which materials a production run needs brought to its origin location, and how much
 * stock of each is on hand there. The calculation fetches stock that has a handling unit and
 * positive availability, sorts it oldest first and groups it by product. It then adds entries in a
 * fixed order: raw eggs per automatic supply, then graded size products, BOM lines, packaging
 * lines and next-packaging lines per active run product, then optionally stock the run does not
 * need. All entries pass through one shared list keyed by product and egg producer code, so the
 * first call for a key fixes its stock, lines and flags, and later calls only add to quantity and
 * linked run product ids.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;

namespace Shared.Common.Services;

/// <summary>
/// Holds no state beyond the three injected services, so each call recomputes everything from fresh
/// service data.
/// </summary>
public class ProductionReplenishmentService
{
    private readonly IInventoryService _inventoryService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;

    public ProductionReplenishmentService(IInventoryService inventoryService, IProductService productService, IProductTypeService productTypeService)
    {
        _inventoryService = inventoryService;
        _productService = productService;
        _productTypeService = productTypeService;
    }

    /// <summary>
    /// Looks only at required entries and passes when each of them has some stock, not enough
    /// stock: required stocks of 5 and 0 give false. If no entry is required, the result is true.
    /// Auto consumables and unneeded stock stay excluded because their flags keep their defaults.
    /// </summary>
    public async Task<bool> HasNecessaryReplenishmentsAsync(ProductionRunModel productionRunModel, Guid productionRunProductId, bool includeNextPackaging = false)
    {
        var replenishments = await CalculateReplenishmentsAsync(productionRunModel, productionRunProductId, includeNextPackaging);
        return replenishments
            .Where(r => r.IsRequired)
            .All(r => r.Stock > 0);
    }

    /// <summary>
    /// Throws ArgumentException when the run has no grader or the given product id is not in
    /// ProductionRunProducts. Throws a plain Exception when the grader has no zones.
    /// </summary>
    public async Task<List<ProductionReplenishmentModel>> CalculateReplenishmentsAsync(ProductionRunModel productionRunModel, Guid? productionRunProductId = null, bool includeNextPackaging = false, bool includeAutoConsumables = false, bool includeUnnecessaryStock = false)
    {
        var replenishments = new List<ProductionReplenishmentModel>();

        if (productionRunModel.EggGrader == null)
        {
            throw new ArgumentException("ProductionRunModel must have an EggGrader defined.");
        }

        var zones = productionRunModel.EggGrader.Zones;

        if (zones.Count == 0)
        {
            throw new Exception("EggGrader does not have any zones defined.");
        }

        if (productionRunProductId != null)
        {
            var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(prp => prp.Id == productionRunProductId) ?? throw new ArgumentException("ProductionRunProduct with the specified ID not found in ProductionRunModel.");
            // Keeps only zones that share at least one lane with the chosen product. This can
            // leave no zones, which is not checked again, so no supply matches and no raw egg
            // entries are made.
            zones = zones.Where(x => x.Lanes.Intersect(productionRunProduct.Lanes).Any()).ToList();
        }

        var productTypes = await _productTypeService.GetAllAsync();
        // First throws if no product type has the code "rawegg".
        var rawEggPT = productTypes.First(pt => pt.Code == "rawegg");

        var availableStockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
        {
            HasHandlingUnit = true,
            LocationIds = [productionRunModel.OriginLocation.Id!.Value]
        });

        // Because GroupBy keeps source order within each group, the stock lines of every entry end
        // up listed oldest first.
        availableStockLevels = availableStockLevels.OrderBy(x => x.LastEnteredAt).ToList(); // to calculate based on oldest stock for now.

        // Only stock with positive Available is kept, so a product whose stock is all used up
        // looks the same as one with no stock and gets an empty list.
        var availableStockLevelsByProductId = availableStockLevels
            .Where(sl => sl.Available > 0)
            .GroupBy(sl => sl.Product.Id!.Value)
            .ToDictionary(g => g.Key, g => g.ToList());

        var zoneIds = zones.Select(z => z.Id).Distinct().ToList();

        // Keeps automatic supplies that do not use the accumulator infeed and serve at least one
        // of the selected zones.
        var productionRunSupplies = productionRunModel.ProductionRunSupplies.Where(x => !x.IsManual && x.InfeedTypeCode != InfeedTypeCode.Accumulator && x.ZoneIds.Intersect(zoneIds).Any());
        var eggProductionSystemIds = productionRunSupplies.Select(x => x.EggProductionSystem.Id!.Value).Distinct().ToList();

        // Only grade-A raw egg products from the production systems of those supplies are loaded,
        // so each supply can match at most these products.
        var products = await _productService.GetAllAsync(filter: new ProductFilter
        {
            ProductTypeIds = [rawEggPT.Id!.Value],
            EggGradeIds = [EggGrade.AId], // because 'Unsorted' is supposed to be converted to 'A' grade at grading time when packing eggs in trays
            EggProductionSystemIds = eggProductionSystemIds
        }, includes: ProductUtil.MinimalIncludes);

        var productsGroupedByEggProductionSystemId = products
            .GroupBy(x => x.EggProductionSystem.Id!.Value)
            .ToDictionary(g => g.Key, g => g.ToList());

        // When a product id is given, this becomes that one product, or an empty list if it is not
        // active; in that case only raw egg entries are produced.
        var activeProductionRunProducts = productionRunModel.ActiveProductionRunProducts.ToList();
        
        // If a specific ProductionRunProduct is specified, filter to only that one
        if (productionRunProductId != null)
        {
            activeProductionRunProducts = activeProductionRunProducts
                .Where(prp => prp.Id == productionRunProductId)
                .ToList();
        }

        foreach (var productionRunSupply in productionRunSupplies)
        {
            // A supply is skipped when no raw egg product exists for its production system or when
            // it has no producer site.
            if (productsGroupedByEggProductionSystemId.TryGetValue(productionRunSupply.EggProductionSystem.Id!.Value, out var productsForSupply) && productionRunSupply.EggProducerSite != null)
            {
                // Only consider ProductionRunProducts that use this supply
                var productionRunProductIds = productionRunModel.GetProductsForSupply(productionRunSupply)
                    .Select(x => x.Id!.Value)
                    .Distinct()
                    .ToList();

                // Only the first raw egg product of the group is used, even when several match the
                // same production system.
                var rawEggPT2 = productsForSupply.First();
                var availableStockLevelsForProduct = availableStockLevelsByProductId.TryGetValue(rawEggPT2.Id!.Value, out var stockLevels) ? stockLevels : new List<StockLevel>();
                // Stock is narrowed to lots from this supply's producer site, and stock without a
                // lot is dropped. This is why raw egg entries are keyed per producer code.
                availableStockLevelsForProduct = availableStockLevelsForProduct.Where(x => x.Lot != null && x.Lot.EggProducerCode == productionRunSupply.EggProducerSite!.Code).ToList();
                // Two supplies from the same site and product share one entry, which then collects
                // both supply ids. A threshold of zero means raw egg entries are never marked
                // running low.
                var replenishment = GetOrCreateProductionReplenishment(replenishments, rawEggPT2, productionRunSupply.EggProducerSite!.Code, availableStockLevelsForProduct, isRequired: true, runningLowQuantity: 0);
                replenishment.ProductionRunSupplyIds.Add(productionRunSupply.Id!.Value);
                
                // Track which ProductionRunProducts use this replenishment
                foreach (var productionRunProductId2 in productionRunProductIds)
                {
                    replenishment.ProductionRunProductIds.Add(productionRunProductId2);
                }

                // Raw egg entries keep Quantity at zero; only their stock and links are filled in.
                replenishment.Quantity += 0; // we probably don't need to know the quantity of raw eggs
            }
        }


        foreach (var productionRunProduct in activeProductionRunProducts)
        {
            // A run product without a product adds nothing, not even its BOM or packaging lines.
            if (productionRunProduct.Product == null)
            {
                continue;
            }

            // For manual products with size mapping, also replenish the matching size product
            if (productionRunProduct.IsManual && productionRunProduct.Product.ProductEggSizeMappings?.Count > 0)
            {
                // Get all graded egg products for the egg sizes mapped to this manual product
                var sizeIds = productionRunProduct.Product.ProductEggSizeMappings
                    .Select(x => x.EggSizeId!.Value)
                    .Distinct()
                    .ToArray();

                // This lookup runs once per manual product that has size mappings. It asks for
                // graded egg products of the same production system, filtered with WithExactly on
                // the mapped size ids.
                var sizeProductsForManual = await _productService.GetAllAsync(filter: new ProductFilter
                {
                    ProductTypeIds = [ProductType.GradedEggId],
                    EggProductionSystemIds = [productionRunProduct.Product.EggProductionSystemId!.Value],
                    EggSizeIdsFilter = CollectionSetFilter<Guid>.WithExactly(sizeIds)
                }, includes: ProductUtil.MinimalIncludes);

                // Only replenish the size-specific product when exactly one matches
                if (sizeProductsForManual.Count == 1)
                {
                    var singleSizeProduct = sizeProductsForManual[0];
                    // Picks the supply with the lowest SortOrder. MinBy returns null when the
                    // product has no supplies.
                    var productionRunSupply = productionRunModel.GetSuppliesForProduct(productionRunProduct).MinBy(x => x.SortOrder);
                    if (productionRunSupply != null)
                    {
                        // Without a supply only the size product is skipped; BOM, packaging and
                        // next packaging lines are still listed.
                        var availableStockLevelsForProduct = availableStockLevelsByProductId.TryGetValue(singleSizeProduct.Id!.Value, out var tmpStockLevels)
                            ? tmpStockLevels
                            : new List<StockLevel>();
                            
                        // Stock here is not narrowed by producer code, although the entry is keyed
                        // by it. No run product id or quantity is recorded for this entry.
                        GetOrCreateProductionReplenishment(
                            replenishments,
                            singleSizeProduct,
                            productionRunSupply.EggProducerSite?.Code ?? string.Empty,
                            availableStockLevelsForProduct,
                            isRequired: true,
                            runningLowQuantity: 0
                        );
                    }
                }
            }

            // Now do BOM/Packaging for the product
            decimal zoneCount = 20;
            // Without packaging, one unit per pack is assumed. The running-low thresholds below
            // multiply the line quantity by this value and by zoneCount.
            var packagingQty = productionRunProduct.ProductPackaging == null
                ? 1
                : productionRunProduct.ProductPackaging.Quantity;

            // BOM materials
            if (productionRunProduct.BOM?.Lines != null && productionRunProduct.BOM.Lines.Count > 0)
            {
                // Only packing materials are taken from the BOM; every other product type is
                // skipped.
                foreach (var bomLine in productionRunProduct.BOM.Lines)
                {
                    var product = bomLine.Product;
                    // Check for PackingMaterial type
                    if (product.ProductType.Code != "packingmaterial")
                    {
                        continue;
                    }
                    var availableStockLevelsForProduct = availableStockLevelsByProductId.TryGetValue(product.Id!.Value, out var tmpStockLevels)
                        ? tmpStockLevels
                        : new List<StockLevel>();
                    // With ProductQuantity 2, packaging Quantity 6 and zoneCount 20, the threshold
                    // is 2 × 6 × 20 = 240. Stock of 200 would mark the entry running low, but only
                    // if this call creates it.
                    var bomQty = (bomLine.ProductQuantity * packagingQty) * zoneCount;
                    
                    var replenishment = GetOrCreateProductionReplenishment(
                        replenishments,
                        product,
                        string.Empty,
                        availableStockLevelsForProduct,
                        isRequired: true,
                        runningLowQuantity: bomQty
                    );
                    // Track which ProductionRunProduct uses this replenishment
                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    // Needs are summed across run products: 2 per unit × 6 per pack ×
                    // PlannedQuantity 100 adds 1200.
                    replenishment.Quantity += bomLine.ProductQuantity
                        * (productionRunProduct.ProductPackaging?.Quantity ?? 1)
                        * productionRunProduct.PlannedQuantity;
                }
            }

            // Packaging materials and consumables
            if (productionRunProduct.ProductPackaging?.ProductPackagingLines != null && productionRunProduct.ProductPackaging.ProductPackagingLines.Count > 0)
            {
                foreach (var packagingLine in productionRunProduct.ProductPackaging.ProductPackagingLines)
                {
                    var product = packagingLine.Product;
                    // Check for PackingMaterial type OR Consumable type with Lot stock tracking
                    if (!(product.ProductType.Code == "packingmaterial" || (product.ProductType.Code == "consumable" && (product.StockTrackingType.Code == "lot" || includeAutoConsumables))))
                    {
                        continue;
                    }
                    var availableStockLevelsForProduct = availableStockLevelsByProductId.TryGetValue(product.Id!.Value, out var tmpStockLevels)
                        ? tmpStockLevels
                        : new List<StockLevel>();
                    // The threshold scales by packaging quantity and zoneCount, for example 1 × 6
                    // × 20 = 120. The Quantity added below uses only line quantity ×
                    // PlannedQuantity.
                    var packagingQty2 = packagingLine.Quantity * packagingQty * zoneCount;
                    
                    var replenishment = GetOrCreateProductionReplenishment(
                        replenishments,
                        product,
                        string.Empty,
                        availableStockLevelsForProduct,
                        isRequired: true,
                        runningLowQuantity: packagingQty2
                    );
                    // Track which ProductionRunProduct uses this replenishment
                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    replenishment.Quantity += packagingLine.Quantity * productionRunProduct.PlannedQuantity;
                }
            }

            // Next packaging materials
            if ((productionRunProductId == null || includeNextPackaging) && productionRunProduct.NextProductPackaging != null && productionRunProduct.NextProductPackaging.ProductPackagingLines != null && productionRunProduct.NextProductPackaging.ProductPackagingLines.Count > 0)
            {
                // Next packaging is listed for a whole-run calculation, or for a single product
                // only when includeNextPackaging is set. Its zero threshold never raises the
                // running-low flag.
                foreach (var packagingLine in productionRunProduct.NextProductPackaging.ProductPackagingLines)
                {
                    var product = packagingLine.Product;
                    // Check for PackingMaterial type
                    if (product.ProductType.Code != "packingmaterial")
                    {
                        continue;
                    }
                    var availableStockLevelsForProduct = availableStockLevelsByProductId.TryGetValue(product.Id!.Value, out var tmpStockLevels)
                        ? tmpStockLevels
                        : new List<StockLevel>();
                    
                    var replenishment = GetOrCreateProductionReplenishment(
                        replenishments,
                        product,
                        string.Empty,
                        availableStockLevelsForProduct,
                        isRequired: true,
                        runningLowQuantity: 0
                    );
                    // Track which ProductionRunProduct uses this replenishment
                    replenishment.ProductionRunProductIds.Add(productionRunProduct.Id!.Value);
                    // Adds line quantity × PlannedQuantity to the same total that the current
                    // packaging may already feed for this material.
                    replenishment.Quantity += packagingLine.Quantity * productionRunProduct.PlannedQuantity;
                }
            }
        }

        // Add replenishments for available stock that the production run does not need
        if (includeUnnecessaryStock)
        {
            // Group stock levels by product and egg producer code
            var stockLevelsByProductAndProducer = availableStockLevels
                .Where(sl => sl.Available > 0)
                .GroupBy(sl => (ProductId: sl.Product.Id!.Value, EggProducerCode: sl.Lot?.EggProducerCode ?? string.Empty))
                .ToDictionary(x => x.Key, x => x.ToList());

            // Check which combinations already have replenishments
            var existingProductAndProducerCombinations = new HashSet<(Guid ProductId, string EggProducerCode)>(
                replenishments.Select(r => (r.Product.Id!.Value, r.EggProducerCode ?? string.Empty))
            );

            // Find combinations that have no replenishment yet and create replenishments for them
            foreach (var kvp in stockLevelsByProductAndProducer)
            {
                // Stock without a lot gets an empty producer code, so it matches the empty code
                // used for BOM and packaging entries and is skipped when already covered. Raw egg
                // stock from a producer that no supply uses forms its own key and becomes an
                // unneeded entry.
                var (productId, eggProducerCode) = kvp.Key;
                var stockLevels = kvp.Value;

                // Skip if we already have a replenishment for this product+producer
                if (existingProductAndProducerCombinations.Contains((productId, eggProducerCode)) || stockLevels.Count == 0)
                {
                    continue;
                }

                // Product and Uom come from the first stock level, while entries made by
                // GetOrCreateProductionReplenishment take Uom from the product.
                var product = stockLevels.First().Product;
                var missingReplenishment = new ProductionReplenishmentModel
                {
                    IsRequired = false, // Planned as unneeded stock
                    IsAutoConsumable = product.ProductTypeId == ProductType.ConsumableId && product.StockTrackingTypeId != StockTrackingType.LotId,
                    Product = product,
                    EggProducerCode = eggProducerCode,
                    Quantity = 0, // No immediate requirement
                    Stock = stockLevels.Sum(sl => sl.Available),
                    Uom = stockLevels.First().UOM,
                    IsRunningLow = false, // Explicitly set to false - this is unnecessary stock not running low
                };

                // Lines keep the oldest-first order from the earlier sort.
                foreach (var sl in stockLevels)
                {
                    missingReplenishment.Lines.Add(new ProductionReplenishmentLineModel
                    {
                        Parent = missingReplenishment,
                        StockLevel = sl
                    });
                }

                // Unneeded entries always come after all needed ones in the returned list.
                replenishments.Add(missingReplenishment);
            }
        }

        return replenishments;
    }

    /// <summary>
    /// Matches on product id and an exact, case-sensitive producer code by linear search. When an
    /// entry already exists, the stock levels, isRequired and runningLowQuantity passed in are
    /// ignored. So the first caller for a key alone decides its stock, lines and running-low flag.
    /// </summary>
    protected static ProductionReplenishmentModel GetOrCreateProductionReplenishment(List<ProductionReplenishmentModel> replenishments, Product product, string eggProducerCode, List<StockLevel> availableStockLevels, bool isRequired, decimal runningLowQuantity)
    {
        var existingReplenishment = replenishments.FirstOrDefault(r => r.Product.Id == product.Id && r.EggProducerCode == eggProducerCode);
        if (existingReplenishment == null)
        {
            existingReplenishment = new ProductionReplenishmentModel
            {
                IsRequired = isRequired,
                IsAutoConsumable = product.ProductTypeId == ProductType.ConsumableId && product.StockTrackingTypeId != StockTrackingType.LotId,
                Product = product,
                EggProducerCode = eggProducerCode,
                Quantity = 0,
                Stock = 0,
                Uom = product.UOM,
                IsRunningLow = false,
            };

            foreach (var stockLevel in availableStockLevels)
            {
                // Stock is the sum of Available over the given levels, for example 80 + 120 = 200;
                // an empty list leaves it at 0.
                existingReplenishment.Stock += stockLevel.Available;
                var line = new ProductionReplenishmentLineModel
                {
                    Parent = existingReplenishment,
                    StockLevel = stockLevel
                };
                existingReplenishment.Lines.Add(line);
            }

            // A zero threshold turns the check off; otherwise 200 < 240 sets the flag.
            if (runningLowQuantity > 0 && existingReplenishment.Stock < runningLowQuantity)
            {
                existingReplenishment.IsRunningLow = true;
            }

            // The entry is added to the caller's list so that later calls with the same key find
            // and reuse it.
            replenishments.Add(existingReplenishment);
        }
        return existingReplenishment;
    }
}
