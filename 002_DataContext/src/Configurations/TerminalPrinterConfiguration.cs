/*
 * Maps TerminalPrinter with a required name and a non-unique index on terminal and name over live
 * rows. Its Terminal link is set in TerminalConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalPrinterConfiguration : BaseEntityConfiguration<TerminalPrinter>
{
    public override void Configure(EntityTypeBuilder<TerminalPrinter> builder)
    {
        base.Configure(builder);

        builder.Property(tp => tp.Name).IsRequired();

        builder.HasIndex(tp => new { tp.TerminalId, tp.Name }, "IX_TerminalPrinters_Active_Terminal_Name")
            .HasFilter("IsDeleted = 0");
    }
}
