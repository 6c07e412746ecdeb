using System.Text.Json;
using Shared.Common.Enums;

namespace Shared.Common.Entities;

/// <summary>
/// Eggs fed into a production run from one origin (supplier / egg producer site / pavillion / lot)
/// into some grader zones.
/// </summary>
public class ProductionRunSupply : BaseDbEntity
{
    public Guid? ProductionRunId { get; set; }
    public int MobaId { get; set; }
    public int SortOrder { get; set; }
    public bool IsNext { get; set; }
    public InfeedTypeCode? InfeedTypeCode { get; set; }
    public Guid? SupplierId { get; set; }
    public Guid? EggProducerSiteId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public Guid? PavillionId { get; set; }
    public Guid? LotId { get; set; }
    public DateTime? LayDate { get; set; }
    public decimal Quantity { get; set; }
    public Guid? ProductionRunSupplyStatusId { get; set; }

    /// <summary>
    /// Zones as a JSON int array in a string; a new supply starts with zone 1 only.
    /// </summary>
    public string? ZonesStr { get; set; } = JsonSerializer.Serialize(new List<int> { 1 });

    public Supplier? Supplier { get; set; }
    public EggProducerSite? EggProducerSite { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
    public Location? Pavillion { get; set; }
    public Lot? Lot { get; set; }
    public ProductionRunSupplyStatus? ProductionRunSupplyStatus { get; set; }

    public List<ProductionRunSupplyBatch> ProductionRunSupplyBatches { get; set; } = [];
}
