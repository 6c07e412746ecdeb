/*
 * Named grouping of units of measure that holds its UOM entries.
 */
namespace Shared.Common.Entities;

public class UOMCategory : BaseDbEntity
{
    public string Name { get; set; } = string.Empty;

    public List<UOM> UOMs { get; set; }
}
