/*
 * Carrier filter criteria, adding only a nullable active flag to the base filter.
 */
namespace Shared.Common.Filters;

public class CarrierFilter : BaseEntityFilter
{
    public bool? IsActive { get; set; }
}
