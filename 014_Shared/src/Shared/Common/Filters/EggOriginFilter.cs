/*
 * Egg origin filter criteria: an optional producer type code from the enums, a production system
 * id and location ids.
 */
using Shared.Common.Enums;

namespace Shared.Common.Filters;

public class EggOriginFilter : BaseEntityFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public List<Guid>? LocationIds { get; set; }
}
