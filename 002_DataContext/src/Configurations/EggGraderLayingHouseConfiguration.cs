/*
 * Links an egg grader to locations, keeping each grader–location pair unique among rows where
 * IsDeleted is 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggGraderLayingHouseConfiguration : BaseEntityConfiguration<EggGraderLayingHouse>
{
    public override void Configure(EntityTypeBuilder<EggGraderLayingHouse> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.EggGraderId).IsRequired();
        builder.Property(e => e.LocationId).IsRequired();

        // No OnDelete is given, so EF's default for this required foreign key applies.
        builder.HasOne<Location>(c => c.Location).WithMany().HasForeignKey(c => c.LocationId);

        builder.HasIndex(e => new { e.EggGraderId, e.LocationId }, "UX_EggGraderLayingHouses_Active_EggGrader_Location").IsUnique().HasFilter("IsDeleted = 0");
        // This index uses the unique index's columns in reverse order, so lookups that start from
        // a location can seek on LocationId.
        builder.HasIndex(e => new { e.LocationId, e.EggGraderId }, "IX_EggGraderLayingHouses_Active_Location_EggGrader").HasFilter("IsDeleted = 0");
    }
}
