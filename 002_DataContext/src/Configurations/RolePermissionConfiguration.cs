/*
 * Maps RolePermission after the shared base setup, requiring RoleId and indexing active rows by
 * role and by permission code.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class RolePermissionConfiguration : BaseEntityConfiguration<RolePermission> {
	public override void Configure(EntityTypeBuilder<RolePermission> builder) {
		base.Configure(builder);
		builder.Property(e => e.RoleId).IsRequired();

		// A role may hold each PermissionCode only once among rows with IsDeleted = 0. This index
		// has no explicit name, so EF derives one.
		builder.HasIndex(e => new { e.RoleId, e.PermissionCode })
			.IsUnique()
			.HasFilter("IsDeleted = 0");

		builder.HasIndex(rp => new { rp.PermissionCode, rp.RoleId }, "IX_RolePermissions_Active_PermissionCode_Role")
			.HasFilter("IsDeleted = 0 AND PermissionCode IS NOT NULL");
	}
}
