/*
 * Product filter criteria: id and exclusion lists, category, egg grades, egg sizes, defect,
 * production systems, product types and nullable has- and can- flags. The default methods of
 * IProductService build instances of it and pass them to GetAllAsync.
 */
using Shared.Common.Common;

namespace Shared.Common.Filters;

public class ProductFilter : BaseEntityFilter
{
    public List<Guid>? Ids { get; set; }
    public bool? IsActive { get; set; }
    public Guid? CategoryId { get; set; }
    public List<Guid>? EggGradeIds { get; set; }
    /// <summary>
    /// Egg sizes use a CollectionSetFilter&lt;Guid&gt; rather than a plain id list, unlike the
    /// other id criteria here.
    /// </summary>
    public CollectionSetFilter<Guid>? EggSizeIdsFilter { get; set; }
    public Guid? EggDefectId { get; set; }
    public List<Guid>? EggProductionSystemIds { get; set; }
    public List<Guid>? ProductTypeIds { get; set; }
    public bool? HasOperationalUOM { get; set; }
    public bool? HasBOM { get; set; }
    public bool? HasProductPackaging { get; set; }
    public bool? HasGtin { get; set; }
    public bool? HasStock { get; set; }
    public bool? CanBePurchased { get; set; }
    public bool? CanBeSold { get; set; }
    public bool? HasDefect { get; set; }
    public bool? HasMinimumStock { get; set; }
    public List<Guid>? ExcludedIds { get; set; }
    public List<Guid>? BOMRequiredProductTypeIds { get; set; }
}
