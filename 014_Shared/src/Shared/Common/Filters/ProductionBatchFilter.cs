/*
 * Production batch criteria: batch ids, packing center locations, production systems, a production
 * date and a nullable trade lot code.
 */
namespace Shared.Common.Filters;

public class ProductionBatchFilter : BaseEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public DateTime? ProductionDate { get; set; }
    public string? TradeLotCode { get; set; }
}
