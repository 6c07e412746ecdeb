/*
 * Maps ProductionRunProduct, one product line within a run: required run, product and production
 * state, three fixed-precision quantities, optional links to a production order document, bill of
 * materials and current and next packaging, and its batch allocations. Lookup links use NoAction,
 * so referenced products, documents, packaging and states cannot be deleted while lines use them,
 * whereas batch allocations cascade with the line. Indexes let active lines be found from run,
 * product, state or order document.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunProductConfiguration : BaseEntityConfiguration<ProductionRunProduct>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProduct> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.ProductionStateId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.ProductionStateId).IsRequired();

        // Planned, reported and recorded quantities share precision 18 with scale 6, leaving up to
        // 12 digits before the decimal point.
        builder
            .Property(d => d.PlannedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .Property(d => d.ReportedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .HasOne(e => e.ProductionOrderDocument)
            .WithMany()
            .HasForeignKey(e => e.ProductionOrderDocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.Product)
            .WithMany()
            .HasForeignKey(e => e.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.BOM)
            .WithMany()
            .HasForeignKey(e => e.BOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // Two separate links to packaging rows, each with its own foreign key, so Entity Framework
        // Core keeps the current and next packaging relationships apart.
        builder
            .HasOne(e => e.ProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.NextProductPackaging)
            .WithMany()
            .HasForeignKey(e => e.NextProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        builder
            .HasOne(e => e.ProductionState)
            .WithMany()
            .HasForeignKey(e => e.ProductionStateId)
            .OnDelete(DeleteBehavior.NoAction);

        // Deleting a product line deletes its batch allocations, which in turn cascade to their
        // boxes.
        builder
            .HasMany(c => c.ProductionRunProductBatches)
            .WithOne(c => c.ProductionRunProduct)
            .HasForeignKey(c => c.ProductionRunProductId)
            .OnDelete(DeleteBehavior.Cascade);

        // This index and the next hold the same two columns in opposite order, so a search by run
        // alone or by product alone can each use a leading column.
        builder
            .HasIndex(prp => new { prp.ProductionRunId, prp.ProductId }, "IX_ProductionRunProducts_Active_ProductionRun_Product")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(prp => new { prp.ProductId, prp.ProductionRunId }, "IX_ProductionRunProducts_Active_Product_ProductionRun")
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(prp => new { prp.ProductionStateId, prp.ProductionRunId }, "IX_ProductionRunProducts_Active_State_ProductionRun")
            .HasFilter("IsDeleted = 0");

        // Lines with no order document are left out of this index, as well as soft-deleted ones.
        builder
            .HasIndex(prp => new { prp.ProductionOrderDocumentId, prp.ProductionRunId }, "IX_ProductionRunProducts_Active_ProductionOrder_ProductionRun")
            .HasFilter("IsDeleted = 0 AND ProductionOrderDocumentId IS NOT NULL");
    }
}
