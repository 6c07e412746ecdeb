/*
 * One allocation of an offline shipment line: product, packaging and units per package, a quantity
 * in a UOM whose name and abbreviation are copied as text, and the main UOM quantity with its
 * conversion pair.
 */
namespace Shared.Common.Entities;

public class OfflineShipmentLineAllocation : BaseDbEntity
{
    public Guid? OfflineShipmentLineId { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }
    public string UOMName { get; set; } = string.Empty;
    public string UOMAbbreviation { get; set; } = string.Empty;
    public long UOMToMainNumerator { get; set; }
    public long UOMToMainDenominator { get; set; }
    public Guid? MainUOMId { get; set; }
    public decimal MainUOMQuantity { get; set; }
    /// <summary>
    /// The handling unit and lot are held as an identifier string and a code string rather than
    /// ids, and either may be null.
    /// </summary>
    public string? HandlingUnitIdentifier { get; set; }
    public string? LotCode { get; set; }
    public DateTime? BestBeforeDate { get; set; }

    public OfflineShipmentLine? OfflineShipmentLine { get; set; }
    public Product? Product { get; set; }
    public ProductPackaging? ProductPackaging { get; set; }
    public UOM? UOM { get; set; }
    public UOM? MainUOM { get; set; }
}
