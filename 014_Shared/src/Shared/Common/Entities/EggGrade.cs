namespace Shared.Common.Entities;

/// <summary>
/// Egg quality grade. AId is the fixed id of the grade A seed row.
/// </summary>
public class EggGrade : BaseDbEntity
{
    public static readonly Guid AId = new("CE2286AD-548F-4AF3-97BA-D6B9D7B34402");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    public List<Product>? Products { get; set; }
}
