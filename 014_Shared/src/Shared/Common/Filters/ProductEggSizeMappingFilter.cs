/*
 * Criteria for product-to-egg-size mappings: an optional product id and egg size id.
 */
namespace Shared.Common.Filters;

public class ProductEggSizeMappingFilter : BaseEntityFilter
{
    public Guid? ProductId { get; set; }
    public Guid? EggSizeId { get; set; }
}
