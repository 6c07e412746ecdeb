/*
 * One numbered level of a pack spec, holding the packing materials that level uses.
 */
namespace Shared.Common.Entities;

public class PackSpecLevel : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public int LevelNumber { get; set; }

    public PackSpec? PackSpec { get; set; }
    public List<PackSpecMaterial> PackSpecMaterials { get; set; } = [];
}
