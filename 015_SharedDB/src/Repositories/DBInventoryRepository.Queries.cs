/*
 * Reads inventory state from stock movements. It builds stock levels per product, packaging,
 * handling unit, lot, location and unit, and can convert them to each product's operational unit.
 * It also finds handling units holding stock in given locations, builds a movement history with
 * running totals, and gives a per-product balance of on-hand and document-driven quantities and
 * current stock totals. Movement rows come from InventoryQueryUtil queries on the shared
 * _dbContext, and related entities are attached afterwards by EfNoTrackingGraphLoader from include
 * path strings. GetHandlingUnitsInLocationsAsync builds on GetStockLevelsAsync, and
 * GetStockBalanceAsync builds on GetCurrentStockForProductsAsync.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.DB.Util;
using static Shared.DB.Util.InventoryQueryUtil;

namespace Shared.DB.Repositories
{
    /// <summary>
    /// Partial class for DBInventoryRepository - Contains query operations like GetCurrentStock, GetStockLevels, etc.
    /// </summary>
    public partial class DBInventoryRepository
    {
        #region Query Methods

        /// <summary>
        /// Calculates current stock levels for each product
        /// </summary>
        /// <returns>List of stock levels</returns>
        public async Task<List<StockLevel>> GetStockLevelsAsync(
            InventoryFilter? filter = null,
            bool includeNegative = true,
            bool useOperationalUom = true)
        {
            // A null filter becomes an empty InventoryFilter, so BuildMovementQuery always
            // receives one.
            filter ??= new InventoryFilter();

            IQueryable<MovementProjection> query = InventoryQueryUtil.BuildMovementQuery(
                _dbContext,
                filter);

            // Grouping and sums run in the database, and only groups with a nonzero net Quantity
            // are kept, so movements that cancel out disappear. Available sums only rows with
            // Available status. LastEnteredAt is the latest date of an incoming Available
            // movement, or null if the group has none. ToList materializes here, so every later
            // step works in memory.
            IEnumerable<StockLevelProjection> rawGroups = query
                .GroupBy(m => new
                {
                    m.ProductId,
                    m.ProductPackagingId,
                    m.HandlingUnitId,
                    m.LotId,
                    m.LocationId,
                    m.ProductUOMId
                })
                .Select(g => new StockLevelProjection
                {
                    ProductId = g.Key.ProductId,
                    ProductPackagingId = g.Key.ProductPackagingId,
                    LocationId = g.Key.LocationId,
                    HandlingUnitId = g.Key.HandlingUnitId,
                    LotId = g.Key.LotId,
                    UOMId = g.Key.ProductUOMId,
                    Quantity = g.Sum(x => x.ProductUOMQuantity),
                    Available = g
                        .Where(x => x.Status == StockStatus.Available)
                        .Sum(x => x.ProductUOMQuantity),
                    LastEnteredAt = g
                        .Where(x => x.Direction == StockMovementDirection.Incoming
                                 && x.Status == StockStatus.Available)
                        .Select(x => (DateTime?)x.Date)
                        .Max()
                })
                .Where(x => x.Quantity != 0M)
                .ToList()
                .AsEnumerable();

            if (useOperationalUom)
            {
                // Only the products present in the materialized groups are looked up, and only
                // those with an operational UOM are returned, so groups of other products keep
                // their recorded unit.
                IEnumerable<Guid> productIds = rawGroups.Select(x => x.ProductId).Distinct();
                ProductFilter productFilter = new ProductFilter
                {
                    Ids = productIds.ToList(),
                    HasOperationalUOM = true
                };
                // ProductUoms must be loaded on each product for the operational unit lookup in
                // the loop below.
                string[] productUomIncludes = ["ProductUoms", "ProductUoms.UOM"];

                List<Product> products = await _productRepository
                    .GetAllAsync(null, productFilter, productUomIncludes, false);

                Dictionary<Guid, ProductUom> productUomByProduct = new Dictionary<Guid, ProductUom>();
                foreach (Product product in products)
                {
                    // First throws if a returned product has no ProductUoms entry whose UOMId
                    // matches OperationalUOMId.
                    ProductUom operationalUom = product.ProductUoms.First(x => x.UOMId == product.OperationalUOMId);
                    productUomByProduct[product.Id!.Value] = operationalUom;
                }

                // This stays deferred and runs when raw is built below. Groups use the same key as
                // the database grouping, UOMId included. For a product with an operational unit,
                // the result takes that UOMId, and Quantity and Available are divided by
                // ToBaseFactor, so 120 with a factor of 12 becomes 10. LastEnteredAt keeps the
                // latest value in the group.
                rawGroups = rawGroups
                    .GroupBy(sl => new
                    {
                        sl.ProductId, sl.ProductPackagingId, sl.HandlingUnitId, sl.LotId, sl.LocationId, sl.UOMId
                    })
                    .Select(g =>
                    {
                        StockLevelProjection first = g.First();
                        decimal qty = g.Sum(x => x.Quantity);
                        decimal available = g.Sum(x => x.Available);
                        Guid uomId = first.UOMId;

                        if (productUomByProduct.TryGetValue(g.Key.ProductId, out ProductUom? opUom))
                        {
                            uomId = opUom.UOMId!.Value;
                            qty /= opUom.ToBaseFactor;
                            available /= opUom.ToBaseFactor;
                        }

                        return new StockLevelProjection
                        {
                            ProductId = first.ProductId,
                            ProductPackagingId = first.ProductPackagingId,
                            LocationId = first.LocationId,
                            HandlingUnitId = first.HandlingUnitId,
                            LotId = first.LotId,
                            UOMId = uomId,
                            Quantity = qty,
                            Available = available,
                            LastEnteredAt = g.Max(x => x.LastEnteredAt)
                        };
                    })
                    .Where(x => x.Quantity != 0M);
            }

            // Zero levels were already removed, so with includeNegative false only strictly
            // positive levels remain.
            if (!includeNegative)
            {
                rawGroups = rawGroups.Where(x => x.Quantity > 0M);
            }

            // Dotted paths name nested navigations to populate on each projection, such as a lot's
            // product or a product's unit.
            string[] includes =
            [
                "HandlingUnit",
                "Location",
                "Lot",
                "Lot.LotType",
                "Lot.Series",
                "Lot.Product",
                "Lot.EggProductionSystem",
                "Product.UOM",
                "Product.ProductType",
                "Product.StockTrackingType",
                "ProductPackaging",
                "UOM"
            ];

            // Runs the whole deferred pipeline once. The loader then fills the navigation
            // properties that the mapping below reads with null-forgiving access.
            List<StockLevelProjection> raw = rawGroups.ToList();
            await EfNoTrackingGraphLoader.LoadAsync(_dbContext, raw, includes);

            return raw.Select(x => new StockLevel
            {
                Product = x.Product!,
                ProductPackaging = x.ProductPackaging!,
                Location = x.Location!,
                HandlingUnit = x.HandlingUnit!,
                Lot = x.Lot!,
                UOM = x.UOM!,
                Quantity = x.Quantity,
                Available = x.Available,
                LastEnteredAt = x.LastEnteredAt
            }).ToList();
        }

        /// <summary>
        /// Gets handling units for a list of locations with optional product type filtering
        /// </summary>
        /// <param name="locationIds">List of location IDs to get handling units from</param>
        /// <param name="productTypeId">Optional product type ID to filter handling units by product type</param>
        /// <param name="includes">Related data to include in the query</param>
        /// <returns>List of handling units</returns>
        public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(
            List<Guid> locationIds,
            Guid? productTypeId = null,
            string[]? includes = null)
        {
            // First get stock levels with optional product type filter
            InventoryFilter filter = new InventoryFilter
            {
                LocationIds = locationIds,
                ProductTypeIds = productTypeId.HasValue ? [productTypeId.Value] : null
            };

            // Default arguments apply, so negative levels are kept and a handling unit with
            // negative net stock still counts. Zero net stock levels were dropped and do not
            // count.
            List<StockLevel> stockLevels = await GetStockLevelsAsync(filter);

            // Get distinct handling unit IDs from the non-zero stock levels
            List<Guid?> handlingUnitIds = stockLevels
                .Select(sl => sl.HandlingUnit?.Id)
                .Distinct()
                .ToList();

            // Query handling units by those IDs
            IQueryable<HandlingUnit> query = _dbContext.HandlingUnits
                .AsNoTracking()
                .Where(entity =>
                    handlingUnitIds.Contains(entity.Id));

            // Apply includes if specified
            if (includes is not null)
            {
                // Each string goes to EF Core's string-based Include, so it must be a valid
                // navigation path of HandlingUnit.
                foreach (string include in includes)
                {
                    query = query.Include(include);
                }
            }

            return await query
                .OrderBy(entity => entity.HandlingUnitIdentifier)
                .ToListAsync();
        }

        /// <summary>
        /// Returns movements in query order with a cumulative Total and Available on each row.
        /// Totals are summed over every movement the filter's query returns, and only then are rows
        /// before StartDate dropped. The first returned row therefore already includes all earlier
        /// movements.
        /// </summary>
        public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
        {
            filter ??= new InventoryFilter();

            // Build a query (not materialized yet)
            IQueryable<StockMovement> query = InventoryQueryUtil
                .BuildMovementQuery(_dbContext, filter)
                .OrderBy(movement => movement.Date)
                .ThenBy(movement =>
                    movement.LocationId != Location.InTransitId && movement.Direction == StockMovementDirection.Outgoing ? 0 : // Regular outgoing first
                    movement.LocationId == Location.InTransitId && movement.Direction == StockMovementDirection.Incoming ? 1 : // In Transit incoming second
                    movement.LocationId == Location.InTransitId && movement.Direction == StockMovementDirection.Outgoing ? 2 : // In Transit outgoing third
                    3) // All other incoming movements last
                .Select(movement => new StockMovement
                {
                    MovementId = movement.MovementId,
                    DocumentId = movement.DocumentId,
                    ProductId = movement.ProductId,
                    ProductPackagingId = movement.ProductPackagingId,
                    LocationId = movement.LocationId,
                    CounterpartLocationId = movement.CounterpartLocationId,
                    HandlingUnitId = movement.HandlingUnitId,
                    LotId = movement.LotId,
                    OutputLotId = movement.OutputLotId,
                    ProductionBatchId = movement.ProductionBatchId,
                    UOMId = movement.ProductUOMId,
                    Date = movement.Date,
                    Quantity = movement.ProductUOMQuantity,
                    Status = movement.Status,
                    Direction = movement.Direction
                });

            // The same include paths the graph loader resolves after the flat list is loaded,
            // written with nameof where the path is a single navigation.
            string[] includes =
            [
                nameof(StockMovement.Document),
                "Document.Customer",
                "Document.Supplier",
                "Product.UOM",
                nameof(StockMovement.ProductPackaging),
                nameof(StockMovement.Location),
                nameof(StockMovement.CounterpartLocation),
                nameof(StockMovement.UOM),
                nameof(StockMovement.HandlingUnit),
                nameof(StockMovement.Lot),
                nameof(StockMovement.Lot) + "." + nameof(Lot.PackingCenterLocation),
                nameof(StockMovement.Lot) + "." + nameof(Lot.EggProductionSystem),
                nameof(StockMovement.OutputLot),
                nameof(StockMovement.ProductionBatch)
            ];

            // Load a flat list
            var stockHistoryList = await query.ToListAsync();
            // The ordered list is loaded without navigations first, and related entities are
            // attached afterwards without tracking.
            await EfNoTrackingGraphLoader.LoadAsync(_dbContext, stockHistoryList, includes);

            // Calculate running totals
            decimal availableRunningTotal = 0;
            decimal totalRunningTotal = 0;

            // The totals follow the list order, so the tie-break ranking on equal dates decides
            // the intermediate Total and Available of same-day rows.
            foreach (var item in stockHistoryList)
            {
                totalRunningTotal += item.Quantity; // always track total

                // Every status except Quantined adds to Available. For example, +10 Available then
                // +5 Quantined gives Totals 10 and 15 and Available 10 and 10.
                if (item.Status != StockStatus.Quantined)
                {
                    availableRunningTotal += item.Quantity; // only available if Status is Available OR Reserved
                }

                item.Total = totalRunningTotal;
                item.Available = availableRunningTotal;
            }

            // Step c: apply date filter in memory
            if (filter.StartDate.HasValue)
            {
                // FindStartIndex needs the list sorted by Date, which the query's primary ordering
                // provides.
                var startIndex = FindStartIndex(stockHistoryList, filter.StartDate.Value);

                // If every movement falls before StartDate, startIndex equals Count and GetRange
                // returns an empty list.
                stockHistoryList = stockHistoryList.GetRange(startIndex, stockHistoryList.Count - startIndex);
            }

            return stockHistoryList;
        }

        /// <summary>
        /// Binary search for the first index whose calendar date is on or after startDate's date,
        /// ignoring the time of day on both sides. For movement days 1, 2, 2, 3 and a start on day
        /// 2 it returns 1. An empty list returns 0.
        /// </summary>
        private static int FindStartIndex(List<StockMovement> list, DateTime startDate)
        {
            int left = 0, right = list.Count - 1;
            while (left <= right)
            {
                int mid = (left + right) / 2;
                if (list[mid].Date.Date < startDate.Date)
                    left = mid + 1;
                else
                    right = mid - 1;
            }
            return left;
        }

        /// <summary>
        /// Gets the stock balance for a specific product with movement summary
        /// </summary>
        /// <param name="productId">The product ID to analyze</param>
        /// <returns>Complete stock balance information</returns>
        public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
        {
            Dictionary<Guid, decimal> current = await GetCurrentStockForProductsAsync(new InventoryFilter { ProductIds = [productId] });
            // A product with no current stock row counts as zero on hand.
            decimal onHand = current.TryGetValue(productId, out decimal v) ? v : 0;

            // Sums non-deleted lines of non-deleted documents whose document type maps the current
            // status to MovesOutgoing. Each line is converted into the product's unit: 2 at a main
            // UOM factor of 6, with a product unit factor of 3, gives 4.
            decimal outgoing = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl => 
                    dl.IsDeleted == false && dl.Document.IsDeleted == false &&
                    dl.ProductId == productId &&
                    dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null &&
                    dl.Document.DocumentType.DocumentTypeDocumentStatusMappings.Any(mapping =>
                        mapping.DocumentStatusId == dl.Document.DocumentStatus.Id && mapping.MovesOutgoing))
                .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);

            // Uses the same filter and conversion as outgoing, but counts statuses mapped as
            // MovesIncoming.
            decimal incoming = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl => 
                    dl.IsDeleted == false && dl.Document.IsDeleted == false &&
                    dl.ProductId == productId &&
                    dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentType != null &&
                    dl.Document.DocumentType.DocumentTypeDocumentStatusMappings.Any(mapping =>
                        mapping.DocumentStatusId == dl.Document.DocumentStatus.Id && mapping.MovesIncoming))
                .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);

            // Counts only documents whose status code is in_transit and whose type maps that
            // status to MovesStockOut.
            decimal inTransit = await _dbContext.DocumentLines
                .AsNoTracking()
                .Where(dl =>
                    dl.IsDeleted == false && dl.Document.IsDeleted == false &&
                    dl.ProductId == productId &&
                    dl.Document != null && dl.Document.DocumentStatus != null && dl.Document.DocumentStatus.Code == "in_transit" && dl.Document.DocumentType != null &&
                    dl.Document.DocumentType.DocumentTypeDocumentStatusMappings.Any(mapping =>
                        mapping.DocumentStatusId == dl.Document.DocumentStatus.Id && mapping.MovesStockOut))
                .SumAsync(dl => (dl.MainUOMQuantity * dl.MainUOM.Factor) / dl.Product.UOM.Factor);

            return new StockBalance
            {
                OnHand = onHand,
                Incoming = incoming,
                InTransit = inTransit,
                Outgoing = outgoing
            };
        }

        /// <summary>
        /// Gets current stock quantities for products and packagings using stock level data
        /// </summary>
        /// <param name="filter">Optional filter to apply</param>
        /// <returns>List of product quantities with product and packaging IDs</returns>
        public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(
            InventoryFilter? filter = null)
        {
            // CurrentStockByProductAndPackagingQuery does the grouping and totals in the database,
            // and this method only maps each row.
            List<ProductPackagingStockProjection> raw = await InventoryQueryUtil
                .CurrentStockByProductAndPackagingQuery(
                    _dbContext,
                    filter ?? new InventoryFilter())
                .ToListAsync();

            return raw.Select(x => new ProductQuantity
                {
                    ProductId = x.ProductId,
                    ProductPackagingId = x.ProductPackagingId,
                    Quantity = x.TotalStock
                })
                .ToList();
        }

        /// <summary>
        /// Maps each product id to its total current stock. Products with no rows are absent rather
        /// than zero, and ToDictionary throws if the query returns the same ProductId twice.
        /// </summary>
        public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
        {
            var list = await InventoryQueryUtil
                .CurrentStockByProductQuery(_dbContext, filter ?? new InventoryFilter())
                .ToListAsync();
            return list.ToDictionary(x => x.ProductId, x => x.TotalStock);
        }
        #endregion
    }
}
