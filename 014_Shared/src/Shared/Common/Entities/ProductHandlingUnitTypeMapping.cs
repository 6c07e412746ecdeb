namespace Shared.Common.Entities;

/// <summary>
/// How much of a product (Quantity in UOM) one handling unit of a type holds.
/// </summary>
public class ProductHandlingUnitTypeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? HandlingUnitTypeId { get; set; }
    public decimal Quantity { get; set; }
    public Guid? UOMId { get; set; }

    public Product? Product { get; set; }
    public HandlingUnitType? HandlingUnitType { get; set; }
    public UOM? UOM { get; set; }
}
