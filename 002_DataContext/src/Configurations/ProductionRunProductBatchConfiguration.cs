/*
 * Maps the join of a run product to a production batch, holding reported and recorded quantities,
 * and owns the boxes packed from that allocation.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;

namespace Data.Context.Configurations;

internal class ProductionRunProductBatchConfiguration : BaseEntityConfiguration<ProductionRunProductBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductBatch> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunProductId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();

        // Both quantities keep 18 digits with 6 after the decimal point, so 12.5 is stored as
        // 12.500000, in an explicitly named NUMERIC column type.
        builder
            .Property(d => d.ReportedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .Property(d => d.Quantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Deleting an allocation deletes its boxes.
        builder
            .HasMany(c => c.ProductionRunBoxes)
            .WithOne()
            .HasForeignKey(c => c.ProductionRunProductBatchId)
            .OnDelete(DeleteBehavior.Cascade);

        // Among active rows a product may list a given batch only once; the reversed index below
        // lets lookups start from the batch instead.
        builder
            .HasIndex(prpb => new { prpb.ProductionRunProductId, prpb.ProductionBatchId }, "UX_ProductionRunProductBatches_Active_Product_Batch")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(prpb => new { prpb.ProductionBatchId, prpb.ProductionRunProductId }, "IX_ProductionRunProductBatches_Active_Batch_Product")
            .HasFilter("IsDeleted = 0");
    }
}
