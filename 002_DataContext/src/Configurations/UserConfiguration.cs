/*
 * Maps User with a required username and name, two flags that default to false, and its UserRoles,
 * which cascade on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class UserConfiguration : BaseEntityConfiguration<User>
{
    public override void Configure(EntityTypeBuilder<User> builder)
    {
        base.Configure(builder);

        builder.Property(u => u.Username).IsRequired();
        builder.Property(u => u.Name).IsRequired();
        builder.Property(u => u.IsSuperAdmin).HasDefaultValue(false);
        builder.Property(u => u.IsSystemUser).HasDefaultValue(false);

        // Deleting a user deletes its UserRole rows, but not the roles themselves.
        builder.HasMany(u => u.UserRoles)
            .WithOne(ur => ur.User)
            .HasForeignKey(ur => ur.UserId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
