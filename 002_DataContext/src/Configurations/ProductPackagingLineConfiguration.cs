/*
 * Maps ProductPackagingLine: a NUMERIC quantity with precision 18 and scale 6, two indexes over
 * live rows, and links to a product and a unit.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductPackagingLineConfiguration : BaseEntityConfiguration<ProductPackagingLine>
{
    public override void Configure(EntityTypeBuilder<ProductPackagingLine> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // The two indexes hold the same columns in opposite order. This one serves lookups that
        // start from a packaging; the next serves lookups that start from a product.
        builder.HasIndex(l => new { l.ProductPackagingId, l.ProductId }, "IX_ProductPackagingLines_Active_Packaging_Product")
            .HasFilter("IsDeleted = 0");
        builder.HasIndex(l => new { l.ProductId, l.ProductPackagingId }, "IX_ProductPackagingLines_Active_Product_Packaging")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(l => l.Product)
            .WithMany()
            .HasForeignKey(l => l.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.UOM)
            .WithMany()
            .HasForeignKey(l => l.UOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
