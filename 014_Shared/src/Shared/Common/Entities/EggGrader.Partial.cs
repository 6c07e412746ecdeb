/*
 * Maps egg graders, their type and packing-center location, and the child collections attached to
 * them, plus create and partial-update helpers. SetupKeyAndIndex wires two restricted many-to-one
 * links and per-organization indexes. GetNewId sets only the identifying fields and child lists,
 * then calls Update with just the new id. Machine settings, paths, lane counts and the type and
 * location links are left for later Update calls. Update copies each non-null argument onto the
 * grader, refreshes the timestamps and clears IsDeleted.
 */
using PolyType;
using System.Text.Json;

namespace Shared.Common.Entities;

public partial class EggGrader : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggGrader> builder)
    {
        builder.HasKey(x => x.Id);

        // Restrict prevents deleting a grader type that still has graders assigned to it; those
        // graders must be moved or removed first.
        builder
            .HasOne(x => x.EggGraderType)
            .WithMany(x => x.EggGraders)
            .HasForeignKey(x => x.EggGraderTypeId)
            .OnDelete(DeleteBehavior.Restrict);

        // In the same way, a location cannot be deleted while a grader is placed at it.
        builder
            .HasOne(x => x.PackingCenterLocation)
            .WithMany(x => x.Graders)
            .HasForeignKey(x => x.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.Restrict);

        builder.HasIndex(x => new { x.OrganizationId, x.Code }).IsUnique();
        builder.HasIndex(x => new { x.OrganizationId, x.Name });
        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        // The prefix IsDeleted, OrganizationId, EggGraderTypeId serves filtering one
        // organization's live graders by type.
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId, x.EggGraderTypeId });
    }

    public static Guid GetNewId(
        string code,
        string name,
        Guid organizationId,
        TimeBasedId32 id,
        List<Location>? virtualLocations = null,
        List<EggGraderLayingHouse>? layingHouses = null,
        List<EggGraderEquipment>? eggGraderEquipments = null,
        List<EggGraderProduct>? eggGraderProducts = null,
        List<EggGraderProductMapping>? eggGraderProductMappings = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new EggGrader
        {
            Code = code,
            Name = name,
            OrganizationId = organizationId,
            VirtualLocations = virtualLocations,
            LayingHouses = layingHouses,
            EggGraderEquipments = eggGraderEquipments,
            EggGraderProducts = eggGraderProducts,
            EggGraderProductMappings = eggGraderProductMappings,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        // Only newId is passed. The lists set in the initializer above survive because Update
        // keeps any field whose argument is null.
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static EggGrader Update(
        EggGrader dest,
        Guid? newId = null,
        string? code = null,
        string? name = null,
        ulong? machineNumber = null,
        string? importPath = null,
        string? exportPath = null,
        bool? hasAccumulator = null,
        int? numTracks = null,
        int? numEggGraderLanes = null,
        int? numManualLanes = null,
        string? zoneLaneMappingStr = null,
        Guid? eggGraderTypeId = null,
        Guid? packingCenterLocationId = null,
        EggGraderType? eggGraderType = null,
        Location? packingCenterLocation = null,
        List<Location>? virtualLocations = null,
        List<EggGraderLayingHouse>? layingHouses = null,
        List<EggGraderEquipment>? eggGraderEquipments = null,
        List<EggGraderProduct>? eggGraderProducts = null,
        List<EggGraderProductMapping>? eggGraderProductMappings = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.Code = code ?? dest.Code;
        dest.Name = name ?? dest.Name;
        // Value-type settings such as MachineNumber, HasAccumulator and the lane counts are
        // overwritten whenever they are given, so numTracks: 0 stores 0. Only an omitted argument
        // keeps the old value.
        dest.MachineNumber = machineNumber ?? dest.MachineNumber;
        dest.ImportPath = importPath ?? dest.ImportPath;
        dest.ExportPath = exportPath ?? dest.ExportPath;
        dest.HasAccumulator = hasAccumulator ?? dest.HasAccumulator;
        dest.NumTracks = numTracks ?? dest.NumTracks;
        dest.NumEggGraderLanes = numEggGraderLanes ?? dest.NumEggGraderLanes;
        dest.NumManualLanes = numManualLanes ?? dest.NumManualLanes;
        dest.ZoneLaneMappingStr = zoneLaneMappingStr ?? dest.ZoneLaneMappingStr;
        // Foreign-key ids and navigation objects are separate arguments, and each is copied only
        // when given. Passing eggGraderTypeId alone changes the id without touching EggGraderType.
        dest.EggGraderTypeId = eggGraderTypeId ?? dest.EggGraderTypeId;
        dest.PackingCenterLocationId = packingCenterLocationId ?? dest.PackingCenterLocationId;
        dest.EggGraderType = eggGraderType ?? dest.EggGraderType;
        dest.PackingCenterLocation = packingCenterLocation ?? dest.PackingCenterLocation;
        // Collections are replaced by reference, not merged: passing an empty list swaps in an
        // empty collection.
        dest.VirtualLocations = virtualLocations ?? dest.VirtualLocations;
        dest.LayingHouses = layingHouses ?? dest.LayingHouses;
        dest.EggGraderEquipments = eggGraderEquipments ?? dest.EggGraderEquipments;
        dest.EggGraderProducts = eggGraderProducts ?? dest.EggGraderProducts;
        dest.EggGraderProductMappings = eggGraderProductMappings ?? dest.EggGraderProductMappings;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
