namespace Shared.Common.Entities;

/// <summary>
/// Quantity of a document that belongs to one production batch.
/// </summary>
public class DocumentProductionBatch : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? ProductionBatchId { get; set; }
    public decimal Quantity { get; set; }

    public Document? Document { get; set; }
    public ProductionBatch? ProductionBatch { get; set; }
}
