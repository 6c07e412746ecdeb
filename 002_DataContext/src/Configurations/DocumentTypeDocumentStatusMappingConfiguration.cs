/*
 * Configures the table that maps document types to document statuses. Several filtered indexes
 * over the same key pair each hold only mappings with one movement flag set, and one more index
 * reverses the pair for status-first lookups.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class DocumentTypeDocumentStatusMappingConfiguration : BaseEntityConfiguration<DocumentTypeDocumentStatusMapping>
{
    public override void Configure(EntityTypeBuilder<DocumentTypeDocumentStatusMapping> builder)
    {
        base.Configure(builder);
        builder.Property(e => e.DocumentTypeId).IsRequired();
        builder.Property(e => e.DocumentStatusId).IsRequired();

        // The four flag indexes share keys but differ in filter. A mapping with MovesStockIn = 1
        // and MovesIncoming = 1 sits in those two plus Status_Type, while a row with no flag set
        // appears only in Status_Type. The flag columns appear only inside these SQL filters.
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, "IX_DTDSM_Active_MovesStockOut")
            .HasFilter("IsDeleted = 0 AND MovesStockOut = 1");
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, "IX_DTDSM_Active_MovesStockIn")
            .HasFilter("IsDeleted = 0 AND MovesStockIn = 1");
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, "IX_DTDSM_Active_MovesOutgoing")
            .HasFilter("IsDeleted = 0 AND MovesOutgoing = 1");
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId }, "IX_DTDSM_Active_MovesIncoming")
            .HasFilter("IsDeleted = 0 AND MovesIncoming = 1");
        builder.HasIndex(x => new { x.DocumentStatusId, x.DocumentTypeId }, "IX_DTDSM_Active_Status_Type")
            .HasFilter("IsDeleted = 0");

        // Each mapping must point to an existing status, and deleting a status does not cascade to
        // mappings.
        builder.HasOne(c => c.DocumentStatus).WithMany()
            .OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.DocumentStatusId)
            .IsRequired();
    }
}
