/*
 * Lot filter criteria: lot types, product, series, packing center, production date, codes,
 * producer code, sequence number and trade lot. Code and TradeLotCode each sit beside a separate
 * search string, and these four strings default to empty.
 */
namespace Shared.Common.Filters;

public class LotFilter : BaseEntityFilter
{
    public List<Guid>? LotTypeIds { get; set; }
    public Guid? ProductId { get; set; }
    public Guid? SeriesId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    public DateTime? ProductionDate { get; set; }
    public string Code { get; set; } = string.Empty;
    public string CodeSearch { get; set; } = string.Empty;
    public string? EggProducerCode { get; set; }
    public long? SequenceNumber { get; set; }
    public Guid? TradeLotId { get; set; }
    public string TradeLotCode { get; set; } = string.Empty;
    public string TradeLotCodeSearch { get; set; } = string.Empty;
}
