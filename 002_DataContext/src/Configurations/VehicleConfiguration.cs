/*
 * Maps Vehicle with a required licence plate and a non-unique index on plate then Id over live
 * rows. The index therefore does not block duplicate plates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class VehicleConfiguration : BaseEntityConfiguration<Vehicle>
{
    public override void Configure(EntityTypeBuilder<Vehicle> builder)
    {
        base.Configure(builder);

        builder.Property(v => v.LicensePlate).IsRequired();

        builder.HasIndex(v => new { v.LicensePlate, v.Id }, "IX_Vehicles_Active_LicensePlate_Id")
            .HasFilter("IsDeleted = 0");
    }
}
