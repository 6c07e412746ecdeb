/*
 * Maps a supply batch row, which ties one run supply to a production batch and records dirty and
 * cracked quantities at precision 18 and scale 6.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunSupplyBatchConfiguration : BaseEntityConfiguration<ProductionRunSupplyBatch>
{
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyBatch> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunSupplyId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();

        builder
            .Property(d => d.DirtyQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder
            .Property(d => d.CrackedQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Active rows may pair a supply with a batch only once; the reversed non-unique index
        // below serves queries that start from the batch, such as finding every supply that drew
        // on it.
        builder
            .HasIndex(prsb => new { prsb.ProductionRunSupplyId, prsb.ProductionBatchId }, "UX_ProductionRunSupplyBatches_Active_Supply_Batch")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder
            .HasIndex(prsb => new { prsb.ProductionBatchId, prsb.ProductionRunSupplyId }, "IX_ProductionRunSupplyBatches_Active_Batch_Supply")
            .HasFilter("IsDeleted = 0");
    }
}
