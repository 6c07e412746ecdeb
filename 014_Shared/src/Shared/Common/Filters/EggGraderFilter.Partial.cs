/*
 * Adds an organization id and optional lists of grader type and location ids to the filter.
 */
namespace Shared.Common.Filters;

public partial record EggGraderFilter
{
    public Guid OrganizationId { get; set; }
    public List<Guid>? EggGraderTypeIds { get; set; }
    public List<Guid>? PackingCenterLocationIds { get; set; }
}
