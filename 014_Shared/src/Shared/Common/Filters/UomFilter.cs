/*
 * Unit of measure criteria; it implements IEntityFilter directly rather than through
 * BaseEntityFilter.
 */
using Shared.Common.Enums;

namespace Shared.Common.Filters;

public class UomFilter : IEntityFilter
{
    public bool? IsActive { get; set; }
    public UomType? UomType { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
}
