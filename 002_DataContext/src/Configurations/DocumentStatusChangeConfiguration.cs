/*
 * Configures DocumentStatusChange rows, which record a document moving from an old status to a new
 * one. Indexes support reading a document's history and finding moves into a given status, each in
 * CreatedAt order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class DocumentStatusChangeConfiguration : BaseEntityConfiguration<DocumentStatusChange>
{
    public override void Configure(EntityTypeBuilder<DocumentStatusChange> builder)
    {
        base.Configure(builder);
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.NewDocumentStatusId).IsRequired();

        // The index reads one document's changes in time order, and because the old and new status
        // ids are included it can answer that query without going back to the table.
        builder.HasIndex(dsc => new { dsc.DocumentId, dsc.CreatedAt }, "IX_DocumentStatusChanges_Active_Document_CreatedAt")
            .HasFilter("IsDeleted = 0")
            .IncludeProperties(dsc => new { dsc.OldDocumentStatusId, dsc.NewDocumentStatusId });
        builder.HasIndex(dsc => new { dsc.NewDocumentStatusId, dsc.CreatedAt }, "IX_DocumentStatusChanges_Active_NewStatus_CreatedAt")
            .HasFilter("IsDeleted = 0");

        // Only the new-status link is marked required, so a change row may lack an old status.
        builder.HasOne(c => c.OldDocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.OldDocumentStatusId);
        builder.HasOne(c => c.NewDocumentStatus).WithMany().OnDelete(DeleteBehavior.NoAction).HasForeignKey(c => c.NewDocumentStatusId).IsRequired();
    }
}
