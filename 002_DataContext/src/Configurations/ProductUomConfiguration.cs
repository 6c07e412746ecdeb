/*
 * Maps ProductUom after the shared base setup, storing ToBaseFactor as NUMERIC and allowing one
 * active row per product and UOM.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductUomConfiguration : BaseEntityConfiguration<ProductUom> {
	public override void Configure(EntityTypeBuilder<ProductUom> builder) {
		base.Configure(builder);
		builder.Property(p => p.ProductId).IsRequired();
		builder.Property(p => p.UOMId).IsRequired();
		builder.Property(p => p.ToBaseFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");

		// Unique only among rows with IsDeleted = 0, so a product can be linked to a UOM again
		// after its earlier link is soft-deleted.
		builder.HasIndex(pu => new { pu.ProductId, pu.UOMId }, "UX_ProductUoms_Active_Product_UOM")
			.IsUnique()
			.HasFilter("IsDeleted = 0");

		// Same columns in reverse order, for queries that start from a UOM.
		builder.HasIndex(pu => new { pu.UOMId, pu.ProductId }, "IX_ProductUoms_Active_UOM_Product")
			.HasFilter("IsDeleted = 0");

		builder.HasOne(c => c.UOM)
			.WithMany()
			.HasForeignKey(c => c.UOMId)
			.OnDelete(DeleteBehavior.NoAction);
	}
}
