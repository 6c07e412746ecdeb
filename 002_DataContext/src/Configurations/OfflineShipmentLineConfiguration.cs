/*
 * Maps the offline shipment line entity for Entity Framework Core. After the shared base setup, it
 * fixes the decimal precision of three quantity columns. It links each line to its origin
 * document, origin line, product, unit and main unit, none of which cascade deletes. It then adds
 * three indexes that cover only rows with IsDeleted = 0.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class OfflineShipmentLineConfiguration : BaseEntityConfiguration<OfflineShipmentLine>
{
    public override void Configure(EntityTypeBuilder<OfflineShipmentLine> builder)
    {
        base.Configure(builder);

        // OfflineShipmentId becomes a NOT NULL column, so a line cannot be saved without a
        // shipment key.
        builder.Property(e => e.OfflineShipmentId).IsRequired();

        // Precision 18 with scale 6 leaves 12 digits before the point and 6 after, so 2.5 is held
        // as 2.500000.
        builder.Property(d => d.OrderedQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // With NoAction, EF neither deletes nor nulls lines when a referenced row goes away, and
        // the database refuses to delete a row that lines still reference.
        builder.HasOne(c => c.OriginDocument)
            .WithMany()
            .HasForeignKey(c => c.OriginDocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.OriginDocumentLine)
            .WithMany()
            .HasForeignKey(c => c.OriginDocumentLineId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Product)
            .WithMany()
            .HasForeignKey(c => c.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.MainUOM)
            .WithMany()
            .HasForeignKey(c => c.MainUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // The filter is raw SQL, so the IsDeleted column name must match the table; soft-deleted
        // lines stay out of the index.
        builder.HasIndex(osl => new { osl.OfflineShipmentId, osl.ProductId },
                "IX_OfflineShipmentLines_Active_Shipment_Product")
            .HasFilter("IsDeleted = 0");

        // Same two columns in reverse order, so a search that starts from a product can use this
        // index and a search by shipment the previous one; lines without a product are left out.
        builder.HasIndex(osl => new { osl.ProductId, osl.OfflineShipmentId },
                "IX_OfflineShipmentLines_Active_Product_Shipment")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL");

        // Lines with no origin document are not indexed here.
        builder.HasIndex(osl => new { osl.OriginDocumentId, osl.OfflineShipmentId },
                "IX_OfflineShipmentLines_Active_OriginDocument_Shipment")
            .HasFilter("IsDeleted = 0 AND OriginDocumentId IS NOT NULL");
    }
}
