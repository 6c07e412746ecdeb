using Shared.Common.Common;
using Shared.Common.Enums;

namespace Shared.Common.Filters;

public class EggProducerSiteFilter : BaseEntityFilter
{
    public EggProducerTypeCode? EggProducerTypeCode { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    /// <summary>
    /// The supplier criterion is a SetFilter, not a plain list of ids.
    /// </summary>
    public SetFilter<Guid>? SupplierIdFilter { get; set; }
    public bool? IsActive { get; set; }
}
