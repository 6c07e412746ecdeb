/*
 * Links a product to one egg size; only the size side has a navigation property.
 */
namespace Shared.Common.Entities;

public class ProductEggSizeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }
    public Guid? EggSizeId { get; set; }

    public EggSize? EggSize { get; set; }
}
