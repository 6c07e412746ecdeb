/*
 * One line of an offline shipment: a product with its ordered and shipped quantities in a UOM, the
 * same amount in the main UOM, the origin document line it came from, and its allocations.
 */
namespace Shared.Common.Entities;

public class OfflineShipmentLine : BaseDbEntity
{
    public Guid? OfflineShipmentId { get; set; }
    public string Description { get; set; } = string.Empty;
    public Guid? ProductId { get; set; }
    public decimal OrderedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The conversion from UOM to main UOM is kept as a pair of whole numbers, a numerator and a
    /// denominator, next to MainUOMQuantity.
    /// </summary>
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? OriginDocumentId { get; set; }
    public Guid? OriginDocumentLineId { get; set; }

    public OfflineShipment? OfflineShipment { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
    public Document? OriginDocument { get; set; }
    public DocumentLine? OriginDocumentLine { get; set; }
    public List<OfflineShipmentLineAllocation> OfflineShipmentLineAllocations { get; set; } = [];
}
