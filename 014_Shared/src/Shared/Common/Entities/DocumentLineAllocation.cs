/*
 * Assigns part of a document line to a lot, a production batch, an egg size and origin and
 * destination locations and handling units. It repeats DocumentId next to DocumentLineId and
 * copies the unit names and conversion as DocumentLine does. Every reference is a nullable Guid
 * paired with a navigation property.
 */
namespace Shared.Common.Entities;

/// <summary>
/// Allocation of (part of) a document line to a lot, handling units and locations.
/// </summary>
public class DocumentLineAllocation : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? DocumentLineId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    /// <summary>
    /// UnitsPerPackage is kept on the allocation itself, next to the packaging reference.
    /// </summary>
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// Holds the same long fraction conversion from the unit to the main unit that DocumentLine
    /// holds.
    /// </summary>
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    /// <summary>
    /// Origin and destination come in pairs, for locations and for handling units, and any of the
    /// four may be null.
    /// </summary>
    public Guid? OriginLocationId { get; set; }
    public Guid? DestinationLocationId { get; set; }
    public Guid? LotId { get; set; }
    public Guid? OriginHandlingUnitId { get; set; }
    public Guid? DestinationHandlingUnitId { get; set; }
    /// <summary>
    /// OutputLotId is a second reference to Lot, separate from LotId.
    /// </summary>
    public Guid? OutputLotId { get; set; }
    public Guid? EggSizeId { get; set; }

    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Document? Document { get; set; }
    public DocumentLine? DocumentLine { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public Location? OriginLocation { get; set; }
    public Location? DestinationLocation { get; set; }
    public Lot? Lot { get; set; }
    public HandlingUnit? OriginHandlingUnit { get; set; }
    public HandlingUnit? DestinationHandlingUnit { get; set; }
    public Lot? OutputLot { get; set; }
    public EggSize? EggSize { get; set; }
}
