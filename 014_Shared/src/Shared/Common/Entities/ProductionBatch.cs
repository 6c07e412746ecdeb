namespace Shared.Common.Entities;

/// <summary>
/// A production batch of a run: the lot code (BatchCode) and trade lot code its output carries,
/// and whether its finished goods, byproducts and waste have been confirmed.
/// </summary>
public class ProductionBatch : BaseDbEntity
{
    public Guid? SeriesId { get; set; }
    public Guid? ProductionRunId { get; set; }
    public DateTime ProductionDate { get; set; }
    public long LotSequenceNumber { get; set; }
    public string BatchCode { get; set; } = string.Empty;
    public string TradeLotCode { get; set; } = string.Empty;
    public DateTime StartDateTime { get; set; }
    public DateTime? EndDateTime { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public string EggProducerCode { get; set; } = string.Empty;
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public bool FinishedGoodsConfirmed { get; set; }
    public bool ByproductsConfirmed { get; set; }
    public bool WasteConfirmed { get; set; }
    public bool IsAwaitingConfirmation { get; set; }

    public Series? Series { get; set; }
    public ProductionRun? ProductionRun { get; set; }
    public Location? PackingCenterLocation { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
}
