/*
 * Egg grader filter criteria: optional lists of grader type ids and packing center location ids.
 */
namespace Shared.Common.Filters;

public class EggGraderFilter : BaseEntityFilter
{
    public List<Guid>? EggGraderTypeIds { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
}
