/*
 * Maps TerminalDocumentTemplateRule: a required report and printer, a copy count that defaults to
 * 1, an index by terminal and document type over live rows, and links to DocumentType and to a
 * printer terminal.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalDocumentTemplateRuleConfiguration : BaseEntityConfiguration<TerminalDocumentTemplateRule>
{
    public override void Configure(EntityTypeBuilder<TerminalDocumentTemplateRule> builder)
    {
        base.Configure(builder);

        builder.Property(r => r.Report).IsRequired();
        builder.Property(r => r.Printer).IsRequired();
        builder.Property(r => r.NumCopies).HasDefaultValue(1);

        // The index is not unique, so one terminal can hold several live rules for the same
        // document type.
        builder.HasIndex(r => new { r.TerminalId, r.DocumentTypeId }, "IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType")
            .HasFilter("IsDeleted = 0");

        builder.HasOne(r => r.DocumentType).WithMany().HasForeignKey(r => r.DocumentTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(r => r.PrinterTerminal).WithMany().HasForeignKey(r => r.PrinterTerminalId).OnDelete(DeleteBehavior.NoAction);
    }
}
