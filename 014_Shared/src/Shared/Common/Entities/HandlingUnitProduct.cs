namespace Shared.Common.Entities;

/// <summary>
/// HandlingUnitProduct entity - one line per product in a handling unit
/// </summary>
public class HandlingUnitProduct : BaseDbEntity
{
    /// <summary>
    /// Both IDs are nullable, so code using a line must not assume its handling unit or product is
    /// set.
    /// </summary>
    public Guid? HandlingUnitId { get; set; }
    public Guid? ProductId { get; set; }
    
    /// <summary>
    /// Quantity in UOM units
    /// </summary>
    public decimal Quantity { get; set; }

    /// <summary>
    /// UOM ID for Quantity
    /// </summary>
    public Guid? UOMId { get; set; }

    /// <summary>
    /// UOM factor for Quantity
    /// </summary>
    public decimal UOMFactor { get; set; }

    /// <summary>
    /// Quantity in base UOM units
    /// </summary>
    public decimal BaseQuantity { get; set; }
    
    /// <summary>
    /// These references are nullable and must be null-checked before use.
    /// </summary>
    public HandlingUnit? HandlingUnit { get; set; }
    public Product? Product { get; set; }
    public UOM? UOM { get; set; }
}
