namespace Shared.Common.Entities;

/// <summary>
/// Maps the grader's own id of a production system (EggGraderStringId) to our EggProductionSystem.
/// </summary>
public class EggGraderProductionSystemMapping : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public Guid? EggProductionSystemId { get; set; }
    public string EggGraderStringId { get; set; } = string.Empty;

    public EggGrader? EggGrader { get; set; }
    public EggProductionSystem? EggProductionSystem { get; set; }
}
