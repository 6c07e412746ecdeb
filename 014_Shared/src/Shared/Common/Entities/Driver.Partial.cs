/*
 * Defines how drivers, each scoped to an organization, are stored, along with create and update
 * helpers for them. SetupKeyAndIndex sets the key, the organization link and the lookup indexes.
 * GetNewId builds a driver, passes it through Update to assign the id and timestamps, and returns
 * the id. Update overwrites only non-null arguments and clears the deleted flag.
 */
using PolyType;

namespace Shared.Common.Entities;

public partial class Driver : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<Driver> builder)
    {
        builder.HasKey(e => e.Id);

        builder.HasOne(x => x.Organization).WithMany(x => x.Drivers).HasForeignKey(x => x.OrganizationId);

        // Codes are unique within an organization. IsDeleted is not part of this index, so a
        // soft-deleted driver still holds its code.
        builder.HasIndex(x => new { x.OrganizationId, x.Code }).IsUnique();
        builder.HasIndex(x => new { x.OrganizationId, x.Name });

        builder.HasIndex(x => new { x.OrganizationId, x.Id }).IsUnique();
        // This index serves filters on IsDeleted, then organization, then IsActive, in that prefix
        // order.
        builder.HasIndex(x => new { x.IsDeleted, x.OrganizationId, x.IsActive });
    }

    public static Guid GetNewId(
        string code,
        string name,
        Guid organizationId,
        TimeBasedId32 id,
        Guid? employeeId = null,
        Guid? vehicleId = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        var result = new Driver
        {
            Code = code,
            Name = name,
            OrganizationId = organizationId,
            EmployeeId = employeeId,
            VehicleId = vehicleId,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };
        // isActive is not passed here, so the new driver keeps whatever IsActive value it was
        // constructed with.
        Update(result, newId: id);
        return result.Id!.Value;
    }

    public static Driver Update(
        Driver dest,
        Guid? newId = null,
        string? code = null,
        string? name = null,
        bool? isActive = null,
        Guid? employeeId = null,
        Guid? vehicleId = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        dest.Id = newId ?? dest.Id;
        dest.Code = code ?? dest.Code;
        dest.Name = name ?? dest.Name;
        dest.IsActive = isActive ?? dest.IsActive;
        dest.EmployeeId = employeeId ?? dest.EmployeeId;
        dest.VehicleId = vehicleId ?? dest.VehicleId;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        dest.IsDeleted = false;
        return dest;
    }
}
