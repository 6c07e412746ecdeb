/*
 * Maps Role after the shared base setup: a required name of at most 150 characters, and
 * RolePermissions whose RoleId points back to the role and which are deleted with it.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class RoleConfiguration : BaseEntityConfiguration<Role> {
    public override void Configure(EntityTypeBuilder<Role> builder) {
        base.Configure(builder);
        builder.Property(e => e.Name).IsRequired().HasMaxLength(150);

        builder.HasMany(c => c.RolePermissions)
            .WithOne(c => c.Role)
            .HasForeignKey(c => c.RoleId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
