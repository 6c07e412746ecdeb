/*
 * A kind of egg grader, held as a code, a name and a description.
 */
namespace Shared.Common.Entities;

public class EggGraderType : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
}
