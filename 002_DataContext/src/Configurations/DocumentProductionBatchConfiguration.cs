/*
 * Configures the DocumentProductionBatch table, which links a document to a production batch with
 * a quantity. It adds two filtered indexes over the same pair of keys in opposite order, so a
 * lookup can start from either side.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class DocumentProductionBatchConfiguration : BaseEntityConfiguration<DocumentProductionBatch>
{
    public override void Configure(EntityTypeBuilder<DocumentProductionBatch> builder)
    {
        base.Configure(builder);
        // The quantity uses the same 18,6 NUMERIC rule as document lines, which gives 12 integer
        // digits and 6 decimals.
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasIndex(dpb => new { dpb.DocumentId, dpb.ProductionBatchId }, "IX_DocumentProductionBatches_Active_Document_ProductionBatch")
            .HasFilter("IsDeleted = 0");
        builder.HasIndex(dpb => new { dpb.ProductionBatchId, dpb.DocumentId }, "IX_DocumentProductionBatches_Active_ProductionBatch_Document")
            .HasFilter("IsDeleted = 0");

        // Both keys of the pair are required, so a row cannot exist with only one side set.
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.ProductionBatchId).IsRequired();
    }
}
