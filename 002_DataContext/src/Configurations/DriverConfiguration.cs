/*
 * Configures Driver rows with a short required code and a required name. Drivers may reference an
 * employee and a vehicle without cascading deletes.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class DriverConfiguration : BaseEntityConfiguration<Driver>
{
    public override void Configure(EntityTypeBuilder<Driver> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Code).HasMaxLength(20).IsRequired();
        builder.Property(d => d.Name).IsRequired();
        // Uniqueness applies only to rows with IsDeleted = 0, so a soft-deleted driver's code can
        // be reused, while a second active driver with the same code is rejected by the database.
        builder.HasIndex(c => c.Code).HasFilter("IsDeleted = 0").IsUnique();

        builder.HasOne(d => d.Employee).WithMany().HasForeignKey(d => d.EmployeeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(d => d.Vehicle).WithMany().HasForeignKey(d => d.VehicleId).OnDelete(DeleteBehavior.NoAction);

        // inbound FKs (drivers per employee / per vehicle)
        builder.HasIndex(d => new { d.EmployeeId, d.Code }, "IX_Drivers_Active_Employee_Code")
            .HasFilter("IsDeleted = 0 AND EmployeeId IS NOT NULL");
        // Like the employee index above, this lists a vehicle's active drivers ordered by code and
        // skips drivers with no vehicle.
        builder.HasIndex(d => new { d.VehicleId, d.Code }, "IX_Drivers_Active_Vehicle_Code")
            .HasFilter("IsDeleted = 0 AND VehicleId IS NOT NULL");
    }
}
