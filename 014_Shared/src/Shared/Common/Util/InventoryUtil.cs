using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Common.Util;

/// <summary>
/// Pure helpers that interpret outstanding-order + stock data into presentation-ready shapes.
/// Stateless; takes the services it needs as parameters.
/// </summary>
public static class InventoryUtil
{
    /// <summary>
    /// Builds the consolidated production requirements (one row per date × product × uom).
    /// finishedProductLocationId scopes the "stock on hand" calc.
    /// minPromisedDeliveryDate is passed through to the outstanding-order demand query.
    /// </summary>
    public static async Task<List<ProductionRequirement>> GetProductionRequirementsAsync(
        Guid? finishedProductLocationId,
        DateTime? minPromisedDeliveryDate,
        Guid? eggProductionSystemId,
        IDocumentService documentService,
        IInventoryService inventoryService,
        IProductPackagingService productPackagingService)
    {
        // Outstanding order demand, optionally scoped to one egg production system.
        List<OutstandingOrderDemandEntry> outstanding = await documentService.GetOutstandingOrderDemandAsync(
            minPromisedDeliveryDate, eggProductionSystemId is { } esid ? [esid] : null);

        // Bucket order demand by (date, product, uom), with per-customer drill-down.
        List<(DateTime Date, Product Product, UOM? Uom, decimal TotalQuantity, List<CustomerDemand> PerCustomer)> buckets = outstanding
            .GroupBy(e => (e.PromisedDeliveryDate.Date, e.Product.Id, e.Uom?.Id))
            .Select(g =>
            {
                // Every entry in this group shares the product Id and uom Id, so the first one
                // supplies the Product and Uom objects for the whole bucket.
                OutstandingOrderDemandEntry first = g.First();
                // Sums each customer's lines within this bucket only. A null customer name sorts
                // as an empty string.
                List<CustomerDemand> perCustomer = g
                    .GroupBy(x => x.Customer.Id)
                    .Select(cg => new CustomerDemand
                    {
                        CustomerId = cg.First().Customer.Id,
                        CustomerName = cg.First().Customer.Name ?? string.Empty,
                        Quantity = cg.Sum(xx => xx.TotalQuantity),
                    })
                    .OrderBy(x => x.CustomerName)
                    .ToList();
                return (Date: g.Key.Date, first.Product, first.Uom, TotalQuantity: g.Sum(x => x.TotalQuantity), PerCustomer: perCustomer);
            })
            .OrderBy(b => b.Date)
            .ThenBy(b => b.Product.Name)
            .ThenBy(b => b.Uom?.Name ?? string.Empty)
            .ToList();

        // A product without an Id throws here. Each product Id appears once, even when it has
        // several dates or uoms.
        List<Guid> productIds = [.. buckets.Select(b => b.Product.Id!.Value).Distinct()];
        // With no demand, the stock and packaging queries are skipped entirely.
        if (productIds.Count == 0)
        {
            return [];
        }

        // Fetch stock levels for the candidate products.
        InventoryFilter filter = new()
        {
            LocationIds = finishedProductLocationId is { } flid ? [flid] : null,
            ProductTypeIds = [ProductType.PackagedEggId],
            ProductIds = productIds
        };
        // A null location gives stock from all locations, limited to packaged-egg products that
        // have demand.
        List<StockLevel> stockLevels = await inventoryService.GetStockLevelsAsync(filter);

        // Fetch all packagings, grouped by ProductId.
        ILookup<Guid?, ProductPackaging> packagingsByProductId =
            (await productPackagingService.GetAllAsync(null))
            .ToLookup(x => x.ProductId);

        // Sum of quantities per packaging. runningStockByPackagingId is the running remaining.
        Dictionary<Guid, decimal> runningStockByPackagingId = stockLevels
            .Where(x => x.ProductPackaging != null)
            .GroupBy(x => x.ProductPackaging!.Id!.Value)
            .ToDictionary(g => g.Key, g => g.Sum(x => x.Quantity));

        List<ProductionRequirement> result = [];
        // Buckets are walked in date order, so earlier deliveries draw down stock first.
        // Reordering the buckets changes which dates appear covered.
        foreach (var bucket in buckets)
        {
            Guid productId = bucket.Product.Id!.Value;
            // Keeps packagings whose UOM matches the bucket. A bucket with a null uom matches only
            // packagings with a null UOMId.
            List<Guid> packagingIds = packagingsByProductId[productId]
                .Where(x => x.UOMId == bucket.Uom?.Id)
                .Select(x => x.Id!.Value)
                .Distinct()
                .ToList();

            // This is stock still left after earlier buckets consumed theirs, not the original
            // on-hand amount.
            decimal quantityInStock = packagingIds.Sum(pid =>
                runningStockByPackagingId.TryGetValue(pid, out var remaining) ? remaining : decimal.Zero);

            // Capping at the bucket's demand lets surplus carry forward. With 100 in stock and
            // buckets of 60 then 70, the second bucket sees 40 and must produce 30.
            decimal consumed = ApplyFifo(runningStockByPackagingId, packagingIds, Math.Min(quantityInStock, bucket.TotalQuantity));
            // Zero when the remaining stock covers the whole bucket.
            decimal quantityToProduce = bucket.TotalQuantity - consumed;

            result.Add(new ProductionRequirement
            {
                PromisedDeliveryDate = bucket.Date,
                Product = bucket.Product,
                Uom = bucket.Uom,
                OrderedQuantity = bucket.TotalQuantity,
                QuantityInStock = quantityInStock,
                QuantityToProduce = quantityToProduce,
                CustomerBreakdown = bucket.PerCustomer,
                ProductPackagingIds = packagingIds
            });
        }

        return result;
    }

    /// <summary>
    /// Stock grouped by Lot with expiry distance. Lots without a set BestBeforeDate are excluded,
    /// as are risks whose StatusCode is the default value.
    /// No sort applied — caller decides ordering.
    /// </summary>
    public static async Task<List<LotValidityRisk>> GetLotValidityRisksAsync(IInventoryService inventoryService, InventoryFilter? filter = null)
    {
        List<StockLevel> stockLevels = await inventoryService.GetStockLevelsAsync(filter);
        // Uses the local date. DaysRemaining counts whole days and goes negative once the
        // best-before date has passed.
        DateTime today = DateTime.Today;

        return [.. stockLevels
            .Where(sl => sl.Lot.BestBeforeDate != null)
            .GroupBy(sl => sl.Lot.Id)
            .Select(g =>
            {
                // Product and UOM come from the lot's first stock row, so the lot's rows are
                // assumed to agree on them.
                StockLevel first = g.First();
                DateTime expiry = first.Lot.BestBeforeDate!.Value;
                return new LotValidityRisk
                {
                    Product = first.Product,
                    Lot = first.Lot,
                    Uom = first.UOM,
                    Quantity = g.Sum(x => x.Quantity),
                    ExpiryDate = expiry,
                    DaysRemaining = (expiry - today).Days
                };
            })
            .ToList()
            .Where(x => x.StatusCode != default)];
    }

    // Apply FIFO consumption of <paramref name="requested"/> from the packagings listed in
    // <paramref name="packagingIds"/> (in list order). Reduces stockByPackagingId
    // for each consumed packaging and returns the total actually consumed (≤ requested).
    internal static decimal ApplyFifo(Dictionary<Guid, decimal> stockByPackagingId, IReadOnlyList<Guid> packagingIds, decimal requested)
    {
        decimal remaining = requested;
        foreach (Guid pid in packagingIds)
        {
            // Stops as soon as the request is met. A zero or negative request consumes nothing.
            if (remaining <= decimal.Zero)
            {
                break;
            }
            // A packaging with no entry or no stock left is skipped, not treated as an error.
            if (!stockByPackagingId.TryGetValue(pid, out decimal available) || available <= decimal.Zero)
            {
                continue;
            }
            decimal drawn = Math.Min(available, remaining);
            // Mutates the caller's dictionary, which is how consumption carries across buckets.
            stockByPackagingId[pid] = available - drawn;
            remaining -= drawn;
        }
        // Falls short of requested when the listed packagings run out. Requesting 50 from stocks
        // of 20 and 10 returns 30.
        return requested - remaining;
    }
}
