namespace Shared.Common.Entities;

/// <summary>
/// A product as the egg grader knows it (its own code), mapped to one or more of our products.
/// </summary>
public class EggGraderProduct : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    public EggGrader? EggGrader { get; set; }
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }
}
