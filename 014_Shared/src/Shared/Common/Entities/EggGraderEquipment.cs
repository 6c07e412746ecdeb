/*
 * A named piece of equipment on one egg grader, on a numbered grader track, with the consumables
 * it uses.
 */
namespace Shared.Common.Entities;

public class EggGraderEquipment : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public string Name { get; set; } = string.Empty;
    public int EggGraderTrack { get; set; }

    public EggGrader? EggGrader { get; set; }
    public List<EggGraderEquipmentConsumable>? EggGraderEquipmentConsumables { get; set; }
}
