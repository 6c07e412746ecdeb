/*
 * Maps the links between an egg grader and laying-house locations, with one row per
 * grader-and-location pair, and provides create and partial-update helpers. Rows are deleted along
 * with their grader through a cascade. GetNewId fills in the link, has Update assign the id and
 * timestamps, and returns the id. Update later edits only the non-null arguments and revives
 * soft-deleted rows.
 */
using PolyType;
using System.Text.Json;

namespace Shared.Common.Entities;

public partial class EggGraderLayingHouse : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<EggGraderLayingHouse> builder)
    {
        builder.HasKey(x => x.Id);

        builder
           .HasOne(x => x.EggGrader)
           .WithMany(x => x.LayingHouses)
           .HasForeignKey(x => x.EggGraderId)
           .OnDelete(DeleteBehavior.Cascade);

        // No delete behavior is set for the location link, so EF Core's convention for this
        // relationship applies.
        builder
           .HasOne(x => x.Location)
           .WithMany(x => x.EggGraderLayingHouses)
           .HasForeignKey(x => x.LocationId);

        // A location can be linked to a given grader only once per organization, and deleted rows
        // count toward this.
        builder.HasIndex(x => new { x.OrganizationId, x.EggGraderId, x.LocationId }).IsUnique();

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId, x.EggGraderId });
    }

    public static Guid GetNewId(
        Guid locationId,
        Guid organizationId,
        TimeBasedId32 id,
        Location? location = null,
        Guid? eggGraderId = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new EggGraderLayingHouse
        {
            EggGraderId = eggGraderId,
            LocationId = locationId,
            OrganizationId = organizationId,
            Location = location,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static EggGraderLayingHouse Update(
        EggGraderLayingHouse dest,
        Guid? newId = null,
        Guid? eggGraderId = null,
        Guid? locationId = null,
        Location? location = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.EggGraderId = eggGraderId ?? dest.EggGraderId;
        dest.LocationId = locationId ?? dest.LocationId;
        dest.Location = location ?? dest.Location;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
