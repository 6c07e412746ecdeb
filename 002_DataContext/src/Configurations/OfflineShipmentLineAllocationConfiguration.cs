/*
 * Maps allocations of offline shipment lines for Entity Framework Core on top of the base
 * configuration. It requires the line, product and UOMId keys and gives the three quantity fields
 * a fixed decimal precision. It ties each allocation to its product, packaging, UOM and MainUOM
 * without cascading deletes, and adds two indexes over rows with IsDeleted equal to 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class OfflineShipmentLineAllocationConfiguration : BaseEntityConfiguration<OfflineShipmentLineAllocation>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentLineAllocation> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.OfflineShipmentLineId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // Precision 18 with scale 6 allows 12 digits before the point and 6 after, so 1234.5678901
        // cannot be held exactly and 10000000000000 does not fit.
        builder.Property(d => d.UnitsPerPackage)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // NoAction means a product, packaging or unit row cannot be deleted in the database while
        // an allocation still references it.
        builder.HasOne(c => c.Product)
            .WithMany()
            .HasForeignKey(c => c.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.ProductPackaging)
            .WithMany()
            .HasForeignKey(c => c.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.MainUOM)
            .WithMany()
            .HasForeignKey(c => c.MainUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // Composite index for nested data filtering (Product search within lines)
        builder.HasIndex(osla => new { osla.OfflineShipmentLineId, osla.ProductId }, "IX_OfflineShipmentLineAllocations_Active_Line_Product")
            .HasFilter("IsDeleted = 0");

        // Composite index for OfflineShipmentLine queries with Product filtering
        builder.HasIndex(osla => new { osla.ProductId, osla.ProductPackagingId }, "IX_OfflineShipmentLineAllocations_Active_Product_Packaging")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL");
    }
}
