/*
 * Describes a bill of materials for one product: an integer base and fresh-egg quantity, an active
 * flag, a name, packaging settings and an optional list of BOMLine component lines.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class BOM : BaseDbEntity
{
    public int BaseQuantity { get; set; }
    public int FreshEggQuantity { get; set; }
    public bool IsActive { get; set; }
    public Guid ProductId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string JalmeRelPackagingTemplateCode { get; set; } = string.Empty;
    public bool JalmeRelUseAltPackingCenterCode { get; set; }
    public List<BOMLine>? Lines { get; set; }
}
