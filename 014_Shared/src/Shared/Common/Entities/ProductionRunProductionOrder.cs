namespace Shared.Common.Entities;

/// <summary>
/// Links a production run to a production order document it fulfils.
/// </summary>
public class ProductionRunProductionOrder : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public Guid? ProductionOrderId { get; set; }

    public Document? ProductionOrder { get; set; }
}
