namespace Shared.Common.Entities;

/// <summary>
/// The part of a supply consumed by one production batch, with its cracked and dirty eggs.
/// </summary>
public class ProductionRunSupplyBatch : BaseDbEntity
{
    public Guid? ProductionRunSupplyId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public decimal CrackedQuantity { get; set; }
    public decimal DirtyQuantity { get; set; }

    public ProductionRunSupply? ProductionRunSupply { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
}
