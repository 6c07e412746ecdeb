/*
 * Links an egg grader to a location by two nullable ids, with navigations to both.
 */
namespace Shared.Common.Entities;

public class EggGraderLayingHouse : BaseDbEntity
{
    public Guid? EggGraderId { get; set; }
    public Guid? LocationId { get; set; }

    public EggGrader? EggGrader { get; set; }
    public Location? Location { get; set; }
}
