namespace Shared.Common.Entities;

/// <summary>
/// The output of a run product within one production batch, and its labelled boxes.
/// </summary>
public class ProductionRunProductBatch : BaseDbEntity
{
    public Guid? ProductionRunProductId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public decimal Quantity { get; set; }
    public decimal ReportedQuantity { get; set; }

    public ProductionRunProduct? ProductionRunProduct { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
    public List<ProductionRunBox> ProductionRunBoxes { get; set; } = [];
}
