/*
 * Builds the inventory queries on EF Core. FilterAllocations narrows the live document line
 * allocations, BuildMovementQuery turns each into signed movement rows (outgoing, incoming and,
 * when asked for, in transit), and FilterMovements narrows those rows by the side each one lands
 * on. The stock queries group and sum the signed quantities. Everything stays an IQueryable, so
 * nothing is read until the caller enumerates the result. The projection classes are plain types
 * rather than entities, which is why a stock level's navigations are filled by id afterwards.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;

namespace Shared.DB.Util;

/// <summary>
/// Stock is never stored: it is the sum of the movements that the documents make. A document line
/// allocation moves its quantity (in the product's main unit) according to the status mapping of
/// its document's type and current status:
///  - MovesStockOut: out of the origin location (negative quantity);
///  - MovesStockIn: into the destination location (positive quantity);
///  - in the "in_transit" status (MovesStockOut without MovesStockIn) of a document that has a
///    destination: the goods are on their way, so they are in the in-transit location until the
///    document is received.
/// These queries build that movement list and the sums the inventory screens read.
/// </summary>
public static class InventoryQueryUtil
{
    /// <summary>
    /// One stock movement as read from a document line allocation.
    /// </summary>
    public class MovementProjection
    {
        public Guid MovementId { get; set; }
        public Guid DocumentId { get; set; }
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid LocationId { get; set; }
        /// <summary>
        /// The location on the other side of the move; for an in-transit row it is the origin.
        /// </summary>
        public Guid? CounterpartLocationId { get; set; }
        /// <summary>
        /// Outgoing rows take the origin handling unit, incoming rows the destination one, and
        /// in-transit rows the destination one, falling back to the origin one.
        /// </summary>
        public Guid? HandlingUnitId { get; set; }
        public Guid? LotId { get; set; }
        public Guid? OutputLotId { get; set; }
        public Guid? ProductionBatchId { get; set; }
        public Guid ProductUOMId { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// Signed: negative for outgoing rows and positive for incoming and in-transit rows, so a
        /// plain sum gives stock.
        /// </summary>
        public decimal ProductUOMQuantity { get; set; }
        public StockStatus Status { get; set; }
        public StockMovementDirection Direction { get; set; }
    }

    /// <summary>
    /// A stock level grouped by product, packaging, handling unit, lot, location and unit, with
    /// the navigations EfNoTrackingGraphLoader fills from the ids.
    /// </summary>
    public class StockLevelProjection
    {
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public Guid LocationId { get; set; }
        public Guid? HandlingUnitId { get; set; }
        public Guid? LotId { get; set; }
        public Guid UOMId { get; set; }
        public decimal Quantity { get; set; }
        public decimal Available { get; set; }
        public DateTime? LastEnteredAt { get; set; }

        /// <summary>
        /// These stay null in the query; EfNoTrackingGraphLoader sets them from the matching ids.
        /// </summary>
        public Product? Product { get; set; }
        public ProductPackaging? ProductPackaging { get; set; }
        public Location? Location { get; set; }
        public HandlingUnit? HandlingUnit { get; set; }
        public Lot? Lot { get; set; }
        public UOM? UOM { get; set; }
    }

    /// <summary>
    /// Total stock of one product, summed in its main unit.
    /// </summary>
    public class ProductStockProjection
    {
        public Guid ProductId { get; set; }
        public decimal TotalStock { get; set; }
    }

    public class ProductPackagingStockProjection
    {
        public Guid ProductId { get; set; }
        public Guid? ProductPackagingId { get; set; }
        public decimal TotalStock { get; set; }
    }

    /// <summary>
    /// Every stock movement that passes the filter (StartDate is not applied here: the history
    /// needs the earlier movements for its running totals).
    /// </summary>
    public static IQueryable<MovementProjection> BuildMovementQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // A null filter becomes a default-constructed one, so the checks below never meet a null
        // filter.
        filter ??= new InventoryFilter();
        var allocations = FilterAllocations(dbContext, filter);
        // Only live mappings count. An allocation whose document's type and status match none of
        // them makes no movement at all.
        var mappings = dbContext.DocumentTypeDocumentStatusMappings.Where(m => !m.IsDeleted);
        // Movement rows use this location for goods on their way, and FilterMovements drops rows
        // at it unless transit is asked for.
        Guid inTransitId = Location.InTransitId;

        // Out of the origin location.
        var outgoing = allocations
            .Where(a => mappings.Any(m => m.MovesStockOut
                && m.DocumentTypeId == a.Document!.DocumentTypeId
                && m.DocumentStatusId == a.Document.DocumentStatusId))
            .Where(a => (a.OriginLocationId ?? a.Document!.OriginLocationId) != null)
            .Select(a => new MovementProjection
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = (a.OriginLocationId ?? a.Document!.OriginLocationId)!.Value,
                CounterpartLocationId = a.DestinationLocationId ?? a.Document!.DestinationLocationId,
                HandlingUnitId = a.OriginHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.MainUOMId!.Value,
                Date = a.Document!.Date,
                ProductUOMQuantity = -a.MainUOMQuantity,
                Status = StockStatus.Available,
                Direction = StockMovementDirection.Outgoing
            });

        // Into the destination location.
        var incoming = allocations
            .Where(a => mappings.Any(m => m.MovesStockIn
                && m.DocumentTypeId == a.Document!.DocumentTypeId
                && m.DocumentStatusId == a.Document.DocumentStatusId))
            .Where(a => (a.DestinationLocationId ?? a.Document!.DestinationLocationId) != null)
            .Select(a => new MovementProjection
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = (a.DestinationLocationId ?? a.Document!.DestinationLocationId)!.Value,
                CounterpartLocationId = a.OriginLocationId ?? a.Document!.OriginLocationId,
                HandlingUnitId = a.DestinationHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.MainUOMId!.Value,
                Date = a.Document!.Date,
                ProductUOMQuantity = a.MainUOMQuantity,
                Status = StockStatus.Available,
                Direction = StockMovementDirection.Incoming
            });

        // On the way: shipped out of the origin and not yet received at the destination.
        var inTransit = allocations
            .Where(a => a.Document!.DocumentStatus != null && a.Document.DocumentStatus.Code == "in_transit"
                && mappings.Any(m => m.MovesStockOut && !m.MovesStockIn
                && m.DocumentTypeId == a.Document.DocumentTypeId
                && m.DocumentStatusId == a.Document.DocumentStatusId))
            .Where(a => (a.OriginLocationId ?? a.Document!.OriginLocationId) != null
                && (a.DestinationLocationId ?? a.Document!.DestinationLocationId) != null)
            .Select(a => new MovementProjection
            {
                MovementId = a.Id!.Value,
                DocumentId = a.DocumentId!.Value,
                ProductId = a.ProductId!.Value,
                ProductPackagingId = a.ProductPackagingId,
                LocationId = inTransitId,
                CounterpartLocationId = a.OriginLocationId ?? a.Document!.OriginLocationId,
                HandlingUnitId = a.DestinationHandlingUnitId ?? a.OriginHandlingUnitId,
                LotId = a.LotId,
                OutputLotId = a.OutputLotId,
                ProductionBatchId = a.ProductionBatchId,
                ProductUOMId = a.MainUOMId!.Value,
                Date = a.Document!.Date,
                ProductUOMQuantity = a.MainUOMQuantity,
                Status = StockStatus.Available,
                Direction = StockMovementDirection.Incoming
            });

        // Concat keeps every row, so one allocation can give two. For example, a received transfer
        // of 10 whose mapping moves stock both out and in gives -10 at the origin and +10 at the
        // destination. While it is "in_transit" it gives -10 at the origin and, if transit is
        // included, +10 at the in-transit location.
        var movements = outgoing.Concat(incoming);
        // Transit rows are added when IncludeTransit is set or when the in-transit location is one
        // of the requested locations.
        if (filter.IncludeTransit || (filter.LocationIds?.Contains(inTransitId) ?? false))
        {
            movements = movements.Concat(inTransit);
        }

        // Location, handling unit and lot criteria are applied after the rows are built, because
        // they depend on the side of each movement.
        return FilterMovements(dbContext, movements, filter);
    }

    /// <summary>
    /// Current stock per product (all locations the filter keeps).
    /// </summary>
    public static IQueryable<ProductStockProjection> CurrentStockByProductQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // Summing is sound across units because every row carries the allocation's main-unit
        // quantity. A product whose movements cancel out shows 0 rather than being left out.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => m.ProductId)
            .Select(g => new ProductStockProjection
            {
                ProductId = g.Key,
                TotalStock = g.Sum(x => x.ProductUOMQuantity)
            });
    }

    /// <summary>
    /// Current stock per product and packaging.
    /// </summary>
    public static IQueryable<ProductPackagingStockProjection> CurrentStockByProductAndPackagingQuery(AppDbContext dbContext, InventoryFilter? filter = null)
    {
        // A null packaging id forms a group of its own, holding the stock with no packaging.
        return BuildMovementQuery(dbContext, filter)
            .GroupBy(m => new { m.ProductId, m.ProductPackagingId })
            .Select(g => new ProductPackagingStockProjection
            {
                ProductId = g.Key.ProductId,
                ProductPackagingId = g.Key.ProductPackagingId,
                TotalStock = g.Sum(x => x.ProductUOMQuantity)
            });
    }

    /// <summary>
    /// The allocations of live documents, narrowed by the filter's document, product and lot
    /// criteria (those do not depend on the side of the movement).
    /// </summary>
    private static IQueryable<DocumentLineAllocation> FilterAllocations(AppDbContext dbContext, InventoryFilter filter)
    {
        // An allocation counts only with a product, a main unit and a live document. Its line must
        // be live too, or absent.
        var query = dbContext.DocumentLineAllocations
            .AsNoTracking()
            .Where(a => !a.IsDeleted
                && a.ProductId != null
                && a.MainUOMId != null
                && a.Document != null
                && !a.Document.IsDeleted
                && (a.DocumentLine == null || !a.DocumentLine.IsDeleted));

        if (filter.EndDate.HasValue)
        {
            // EndDate is inclusive whatever its time of day: the limit is the start of the next
            // day, compared with a strict less-than.
            var until = filter.EndDate.Value.Date.AddDays(1);
            query = query.Where(a => a.Document!.Date < until);
        }
        if (filter.DocumentId.HasValue)
            query = query.Where(a => a.DocumentId == filter.DocumentId);
        // ProductIds keeps the listed products; ExcludedIds below drops products by the same
        // product id.
        if (filter.ProductIds is { Count: > 0 })
            query = query.Where(a => filter.ProductIds.Contains(a.ProductId!.Value));
        if (filter.ExcludedIds is { Count: > 0 })
            query = query.Where(a => !filter.ExcludedIds.Contains(a.ProductId!.Value));
        if (filter.ProductPackagingIds is { Count: > 0 })
            query = query.Where(a => a.ProductPackagingId != null && filter.ProductPackagingIds.Contains(a.ProductPackagingId.Value));
        // A single packaging id, applied on top of the ProductPackagingIds list when both are
        // given.
        if (filter.ProductPackageId.HasValue)
            query = query.Where(a => a.ProductPackagingId == filter.ProductPackageId);
        if (filter.ProductionBatchIds is { Count: > 0 })
            query = query.Where(a => a.ProductionBatchId != null && filter.ProductionBatchIds.Contains(a.ProductionBatchId.Value));
        if (filter.ProductTypeIds is { Count: > 0 })
            query = query.Where(a => a.Product!.ProductTypeId != null && filter.ProductTypeIds.Contains(a.Product.ProductTypeId.Value));
        if (filter.EggDefectIds is { Count: > 0 })
            query = query.Where(a => a.Product!.EggDefectId != null && filter.EggDefectIds.Contains(a.Product.EggDefectId.Value));
        // HasDefect is three-way: null ignores defects, true keeps products with a defect, and
        // false keeps products without one.
        if (filter.HasDefect.HasValue)
            query = filter.HasDefect.Value
                ? query.Where(a => a.Product!.EggDefectId != null)
                : query.Where(a => a.Product!.EggDefectId == null);
        if (filter.HasOperationalUom.HasValue)
            query = filter.HasOperationalUom.Value
                ? query.Where(a => a.Product!.OperationalUOMId != null)
                : query.Where(a => a.Product!.OperationalUOMId == null);

        return query;
    }

    /// <summary>
    /// Applies the criteria that depend on the movement's own side: location, handling unit and lot.
    /// </summary>
    private static IQueryable<MovementProjection> FilterMovements(AppDbContext dbContext, IQueryable<MovementProjection> movements, InventoryFilter filter)
    {
        // Live locations and lots are used as correlated subqueries by the location and lot
        // criteria below.
        var locations = dbContext.Locations.Where(l => !l.IsDeleted);
        var lots = dbContext.Lots.Where(l => !l.IsDeleted);

        if (filter.LocationIds is { Count: > 0 })
            movements = movements.Where(m => filter.LocationIds.Contains(m.LocationId));
        if (filter.ExcludedLocationIds is { Count: > 0 })
            movements = movements.Where(m => !filter.ExcludedLocationIds.Contains(m.LocationId));
        // The same condition as in BuildMovementQuery, repeated here. Unless transit is requested,
        // any row at the in-transit location is dropped, including incoming or outgoing rows that
        // name it directly.
        if (!filter.IncludeTransit && !(filter.LocationIds?.Contains(Location.InTransitId) ?? false))
        {
            Guid inTransitId = Location.InTransitId;
            movements = movements.Where(m => m.LocationId != inTransitId);
        }
        // Rows at a live virtual location are dropped. A row whose location is not among the live
        // locations is kept.
        if (!filter.IncludeVirtual)
            movements = movements.Where(m => !locations.Any(l => l.Id == m.LocationId && l.IsVirtual));
        if (filter.BuildingId.HasValue)
        {
            Guid buildingId = filter.BuildingId.Value;
            // Keeps rows at the building itself, at a location directly under it, or one level
            // further down. Deeper locations do not match.
            movements = movements.Where(m => m.LocationId == buildingId
                || locations.Any(l => l.Id == m.LocationId
                    && (l.ParentId == buildingId || (l.Parent != null && l.Parent.ParentId == buildingId))));
        }

        if (filter.HandlingUnitIds is { Count: > 0 })
            movements = movements.Where(m => m.HandlingUnitId != null && filter.HandlingUnitIds.Contains(m.HandlingUnitId.Value));
        // HasHandlingUnit is three-way, like HasDefect: null ignores it, true keeps rows with a
        // handling unit, false keeps rows without one.
        if (filter.HasHandlingUnit.HasValue)
            movements = filter.HasHandlingUnit.Value
                ? movements.Where(m => m.HandlingUnitId != null)
                : movements.Where(m => m.HandlingUnitId == null);

        if (filter.LotId.HasValue)
            movements = movements.Where(m => m.LotId == filter.LotId);
        if (filter.OutputLotId.HasValue)
            movements = movements.Where(m => m.OutputLotId == filter.OutputLotId);
        // The lot criteria need a live lot with a matching id. Rows without a lot, or whose lot is
        // deleted, drop out whenever any of these criteria are set.
        if (!string.IsNullOrWhiteSpace(filter.LotCode))
            movements = movements.Where(m => lots.Any(l => l.Id == m.LotId && l.Code == filter.LotCode));
        // Unlike LotCode's exact match, LotCodeSearch matches any lot whose code contains the
        // text.
        if (!string.IsNullOrWhiteSpace(filter.LotCodeSearch))
            movements = movements.Where(m => lots.Any(l => l.Id == m.LotId && l.Code.Contains(filter.LotCodeSearch)));
        if (!string.IsNullOrWhiteSpace(filter.EggProducerCode))
            movements = movements.Where(m => lots.Any(l => l.Id == m.LotId && l.EggProducerCode == filter.EggProducerCode));
        if (filter.MinLayingDate.HasValue)
        {
            // Only the date part of MinLayingDate counts. Lots without a lay date do not pass.
            var minLayDate = filter.MinLayingDate.Value.Date;
            movements = movements.Where(m => lots.Any(l => l.Id == m.LotId && l.LayDate >= minLayDate));
        }

        return movements;
    }
}
