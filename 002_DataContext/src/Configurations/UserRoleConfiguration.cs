/*
 * Maps UserRole with both keys required, an index by role then user over live rows, and the Role
 * link, which cascades on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class UserRoleConfiguration : BaseEntityConfiguration<UserRole>
{
    public override void Configure(EntityTypeBuilder<UserRole> builder)
    {
        base.Configure(builder);

        builder.Property(ur => ur.UserId).IsRequired();
        builder.Property(ur => ur.RoleId).IsRequired();

        builder.HasIndex(ur => new { ur.RoleId, ur.UserId }, "IX_UserRoles_Active_Role_User")
            .HasFilter("IsDeleted = 0");

        // This link cascades too: deleting a role removes its UserRole rows, just as deleting a
        // user does through UserConfiguration.
        builder.HasOne(ur => ur.Role)
            .WithMany(r => r.UserRoles)
            .HasForeignKey(ur => ur.RoleId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
