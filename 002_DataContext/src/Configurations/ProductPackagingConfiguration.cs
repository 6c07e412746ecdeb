/*
 * Maps ProductPackaging after the shared base setup: a required product, a NUMERIC quantity,
 * indexes limited to rows with IsDeleted = 0, and links to its UOM and its ProductPackagingLines.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductPackagingConfiguration : BaseEntityConfiguration<ProductPackaging> {
    public override void Configure(EntityTypeBuilder<ProductPackaging> builder) {
        base.Configure(builder);
        builder.Property(p => p.ProductId).IsRequired();
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // GTIN must be unique among active rows, and rows with a null GTIN are excluded, so any
        // number of packagings may lack one. ProductId is included so a GTIN lookup can return it
        // from the index alone.
        builder.HasIndex(pp => pp.GTIN, "UX_ProductPackagings_Active_GTIN")
            .HasFilter("IsDeleted = 0 AND GTIN IS NOT NULL")
            .IsUnique()
            .IncludeProperties(p => new { p.ProductId });

        builder.HasIndex(pp => new { pp.ProductId, pp.GTIN }, "IX_ProductPackagings_Active_Product_GTIN")
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(pp => new { pp.ProductId, pp.UOMId }, "IX_ProductPackagings_Active_Product_UOM")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // With NoAction, EF does not delete the lines when a packaging is removed.
        builder.HasMany(c => c.ProductPackagingLines)
            .WithOne(c => c.ProductPackaging)
            .HasForeignKey(c => c.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
