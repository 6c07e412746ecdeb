/*
 * Maps ProductLocationStockSetting, one minimum-stock value per product and location, onto its
 * table after the shared base setup. Its indexes cover only rows with IsDeleted = 0, so
 * soft-deleted rows neither fill them nor clash with active ones.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductLocationStockSettingConfiguration : BaseEntityConfiguration<ProductLocationStockSetting> {
    public override void Configure(EntityTypeBuilder<ProductLocationStockSetting> builder) {
        base.Configure(builder);

        builder.Property(p => p.ProductId).IsRequired();
        builder.Property(p => p.LocationId).IsRequired();

        // Precision 18 and scale 6 allow up to 12 digits before the point and 6 after, e.g.
        // 123456789012.123456.
        builder.Property(d => d.MinimumStock).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // A soft-deleted setting for the same product and location does not block a new active
        // one.
        builder.HasIndex(plss => new { plss.ProductId, plss.LocationId }, "UX_ProductLocationStockSettings_Active_Product_Location")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasIndex(plss => new { plss.LocationId, plss.ProductId }, "IX_ProductLocationStockSettings_Active_Location_Product")
            .HasFilter("IsDeleted = 0");

        // Rows whose MinimumStock is zero or less are left out of this index.
        builder.HasIndex(plss => new { plss.ProductId, plss.MinimumStock }, "IX_ProductLocationStockSettings_Active_Product_MinimumStock")
            .HasFilter("IsDeleted = 0 AND MinimumStock > 0");

        builder.HasOne(c => c.Location)
            .WithMany()
            .HasForeignKey(c => c.LocationId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
