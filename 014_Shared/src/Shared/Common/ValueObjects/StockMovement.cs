/*
 * One stock movement as a flat row: the Guid fields carry keys, and the nullable navigation
 * properties beside them hold the matching entities when loaded; the computed properties read only
 * those navigations, so they return null until the entities are set, even when the key fields are
 * filled.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Shared.Common.ValueObjects;

/// <summary>
/// One movement of stock into or out of a location, as read from the document allocations.
/// </summary>
public class StockMovement
{
    public Guid MovementId { get; set; }
    public Guid DocumentId { get; set; }
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public Guid LocationId { get; set; }
    /// <summary>
    /// Location at the other end of the movement; Direction decides whether it is the source or the
    /// destination.
    /// </summary>
    public Guid? CounterpartLocationId { get; set; }
    public Guid? HandlingUnitId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OutputLotId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid UOMId { get; set; }
    public DateTime Date { get; set; }
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    public string Type { get; set; } = string.Empty;
    public StockStatus Status { get; set; }
    public StockMovementDirection Direction { get; set; }
    public decimal Available { get; set; }
    public decimal Total { get; set; }

    public Document? Document { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public Location? Location { get; set; }
    public Location? CounterpartLocation { get; set; }
    public UOM? UOM { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public Lot? OutputLot { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }

    public UOM? ProductUOM => Product?.UOM;

    /// <summary>
    /// Incoming stock comes from the counterpart location; outgoing stock leaves this location.
    /// </summary>
    public Location? FromLocation => Direction == StockMovementDirection.Incoming ? CounterpartLocation : Location;

    /// <summary>
    /// With Direction Incoming, Location L and counterpart C, FromLocation is C and ToLocation is
    /// L; any other direction swaps them.
    /// </summary>
    public Location? ToLocation => Direction == StockMovementDirection.Incoming ? Location : CounterpartLocation;

    /// <summary>
    /// Both read through Document, so they stay null when only DocumentId is filled.
    /// </summary>
    public Customer? Customer => Document?.Customer;

    public Supplier? Supplier => Document?.Supplier;
}
