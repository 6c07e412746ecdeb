/*
 * Maps packaging material allocations. Each row ties a document, a stock movement type and a
 * product to quantities, units, and origin and destination locations. Three filtered covering
 * indexes serve lookups by document, by product and origin location, and by product and
 * destination location. Six decimal columns get fixed precision, and five links point to product,
 * unit, main unit and the two locations without cascading deletes.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackagingMaterialAllocationConfiguration : BaseEntityConfiguration<PackagingMaterialAllocation>
{
    public override void Configure(EntityTypeBuilder<PackagingMaterialAllocation> builder)
    {
        // A null schema keeps the provider's default schema. Because this call runs before
        // base.Configure, any table name set there would replace this one.
        builder.ToTable("PackagingMaterialAllocations", (string?)null); // the name the migrations use, over the entity's [Table]
        base.Configure(builder);

        // The movement type is stored by enum name, so the index keys and comparisons on it work
        // on text.
        builder.Property(c => c.StockMovementType).HasConversion<string>().IsRequired();
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // IncludeProperties makes this a covering index (an INCLUDE list on SQL Server): a query
        // by document, movement type and product reads locations, quantities and units from the
        // index alone, without touching the table. Soft-deleted rows are left out.
        builder.HasIndex(pma => new { pma.DocumentId, pma.StockMovementType, pma.ProductId },
                "IX_PMA_Active_Document_MovementType_Product")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(pma => new
            {
                pma.OriginLocationId,
                pma.DestinationLocationId,
                pma.Quantity,
                pma.MainUOMQuantity,
                pma.MainUOMId,
                pma.UOMId
            });

        // Keyed for lookups by product and origin location. Rows with no origin location are
        // excluded, so a query that needs those rows cannot be answered from this index.
        builder.HasIndex(pma => new { pma.ProductId, pma.OriginLocationId, pma.DocumentId },
                "IX_PMA_Active_Product_OriginLocation_Document")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
            .IncludeProperties(pma => new
            {
                pma.DestinationLocationId,
                pma.StockMovementType,
                pma.Quantity,
                pma.MainUOMQuantity,
                pma.MainUOMId,
                pma.UOMId
            });

        // Mirrors the previous index on the destination side, so one product's rows can be found
        // by either the origin or the destination location.
        builder.HasIndex(pma => new { pma.ProductId, pma.DestinationLocationId, pma.DocumentId },
                "IX_PMA_Active_Product_DestinationLocation_Document")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(pma => new
            {
                pma.OriginLocationId,
                pma.StockMovementType,
                pma.Quantity,
                pma.MainUOMQuantity,
                pma.MainUOMId,
                pma.UOMId
            });

        // Each quantity and factor holds up to 12 integer digits and 6 decimals; a factor of
        // 0.083333 fits, but a seventh decimal place does not.
        builder.Property(d => d.BaseQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UnitsPerPackage).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UOMFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MainUOMQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UOMToMainFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // NoAction on all five links: allocations are not deleted along with a product, unit or
        // location, and the database refuses to delete one that allocations still reference.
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

        builder.HasOne(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.DestinationLocation)
            .WithMany()
            .HasForeignKey(c => c.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
