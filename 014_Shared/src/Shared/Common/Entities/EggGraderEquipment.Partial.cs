/*
 * Maps pieces of equipment that belong to an egg grader, together with the consumables attached to
 * them, and provides create and partial-update helpers. Equipment rows are deleted along with
 * their grader through a cascade. GetNewId builds a row, lets Update assign the id and timestamps,
 * and returns the id.
 */
using PolyType;
using System.Text.Json;

namespace Shared.Common.Entities;

public partial class EggGraderEquipment : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggGraderEquipment> builder)
    {
        builder.HasKey(x => x.Id);

        builder
            .HasOne(x => x.EggGrader)
            .WithMany(x => x.EggGraderEquipments)
            .HasForeignKey(x => x.EggGraderId)
            .OnDelete(DeleteBehavior.Cascade);

        // Equipment names are unique per grader within an organization, and deleted rows count
        // toward this.
        builder.HasIndex(x => new { x.OrganizationId, x.EggGraderId, x.Name }).IsUnique();

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId, x.EggGraderId });
    }

    public static Guid GetNewId(
        string name,
        int eggGraderTrack,
        Guid organizationId,
        TimeBasedId32 id,
        List<EggGraderEquipmentConsumable>? eggGraderEquipmentConsumables = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        // EggGraderId is not set here; it is assigned through Update's eggGraderId argument.
        var result = new EggGraderEquipment
        {
            Name = name,
            EggGraderTrack = eggGraderTrack,
            OrganizationId = organizationId,
            EggGraderEquipmentConsumables = eggGraderEquipmentConsumables,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        Update(result, newId: id);
        return result.Id!.Value;
    }

    /// <summary>
    /// Unlike the other fields, CreatedByUserId and UpdatedByUserId have no arguments here. Update
    /// never changes them, so they keep the values set at creation.
    /// </summary>
    public static EggGraderEquipment Update(
        EggGraderEquipment dest,
        Guid? newId = null,
        Guid? eggGraderId = null,
        string? name = null,
        int? eggGraderTrack = null,
        List<EggGraderEquipmentConsumable>? eggGraderEquipmentConsumables = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.EggGraderId = eggGraderId ?? dest.EggGraderId;
        dest.Name = name ?? dest.Name;
        // A track of 0 is a real value and overwrites the stored one; only null keeps it.
        dest.EggGraderTrack = eggGraderTrack ?? dest.EggGraderTrack;
        dest.EggGraderEquipmentConsumables = eggGraderEquipmentConsumables ?? dest.EggGraderEquipmentConsumables;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
