/*
 * A named egg defect with a code, which a product can point to.
 */
namespace Shared.Common.Entities;

public class EggDefect : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
