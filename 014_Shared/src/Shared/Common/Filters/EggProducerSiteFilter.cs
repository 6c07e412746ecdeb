/*
 * Carries criteria for selecting egg producer sites on top of the base entity filter.
 */
using System;
using System.Collections.Generic;
using Shared.Common.Common;
using Shared.Common.Enums;
using Shared.Common.ValueObjects;

namespace Shared.Common.Filters
{
    public class EggProducerSiteFilter : BaseEntityFilter
    {
public EggProducerTypeCode? EggProducerTypeCode { get; set; }
/// <summary>
/// Both id lists start empty rather than null.
/// </summary>
public List<Guid> EggProductionSystemIds { get; set; } = [];
public List<Guid> ExcludedIds { get; set; } = [];
public SetFilter<Guid>? SupplierIdFilter { get; set; }
public bool? IsActive { get; set; }
    }
}
