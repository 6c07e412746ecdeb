/*
 * Extends the shared base configuration for location types with two indexes that hold only rows
 * where IsDeleted is 0, keyed by HasStock or ProducesEggs, then Id.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

/// <summary>
/// Defines the database configuration for location types.
/// </summary>
internal class LocationTypeConfiguration : BaseEntityConfiguration<LocationType>
{
    /// <summary>
    /// This is raw SQL filter text, so IsDeleted must match the database column name exactly.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<LocationType> builder)
    {
        base.Configure(builder);

        builder.HasIndex(x => new { x.HasStock, x.Id }, "IX_LocationTypes_Active_HasStock")
            .HasFilter(Active);

        builder.HasIndex(lt => new { lt.ProducesEggs, lt.Id }, "IX_LocationTypes_Active_ProducesEggs")
            .HasFilter(Active);
    }
}
