/*
 * Entity describing a grading machine: its track and lane counts, import and export paths,
 * optional links to a type and a packing-center location, and child collections. The NotMapped
 * properties below are computed from the stored counts on each read and are not persisted.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;

public class EggGrader : BaseDbEntity
{
    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public ulong MachineNumber { get; set; }
    public bool HasAccumulator { get; set; }
    public int NumTracks { get; set; }
    public int NumEggGraderLanes { get; set; }
    public int NumManualLanes { get; set; }
    public string ImportPath { get; set; } = string.Empty;
    public string ExportPath { get; set; } = string.Empty;
    public Guid? EggGraderTypeId { get; set; }
    public Guid? PackingCenterLocationId { get; set; }
    
    public EggGraderType? EggGraderType { get; set; }
    public Location? PackingCenterLocation { get; set; }
    
    public List<Location>? VirtualLocations { get; set; }
    public List<EggGraderLayingHouse>? LayingHouses { get; set; }
    public List<EggGraderEquipment>? EggGraderEquipments { get; set; }
    
    public List<EggGraderProduct>? EggGraderProducts { get; set; }
    
    public List<EggGraderProductMapping>? EggGraderProductMappings { get; set; }

    /// <summary>
    /// Rounds up to one zone per two tracks: 5 tracks give (5 + 1) / 2 = 3 zones, and 4 tracks give
    /// 2.
    /// </summary>
    [NotMapped]
    public int NumZones => (NumTracks + 1) / 2;

    /// <summary>
    /// Total lanes, adding grader and manual lanes; for example, 8 + 2 gives 10.
    /// </summary>
    [NotMapped]
    public int NumLanes => NumEggGraderLanes + NumManualLanes;

    [NotMapped]
    public bool HasManualLanes => NumManualLanes > 0;

    public string ZoneLaneMappingStr { get; set; } = string.Empty;
}
