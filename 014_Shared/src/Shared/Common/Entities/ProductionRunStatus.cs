/*
 * A production run status with a code, a name, an active flag and a color stored as text.
 */
namespace Shared.Common.Entities;

public class ProductionRunStatus : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
    public string Color { get; set; } = string.Empty;
}
