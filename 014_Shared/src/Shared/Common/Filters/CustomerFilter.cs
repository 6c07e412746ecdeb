/*
 * Customer filter criteria: nullable active-state and pending-orders flags on top of the base
 * filter.
 */
namespace Shared.Common.Filters;

public class CustomerFilter : BaseEntityFilter
{
    public bool? IsActive { get; set; }
    public bool? HasPendingOrders { get; set; }
}
