/*
 * An egg size class with a code, a name and a weight range given by MinWeight and MaxWeight.
 */
namespace Shared.Common.Entities;

public class EggSize : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public decimal MinWeight { get; set; }
    public decimal MaxWeight { get; set; }
}
