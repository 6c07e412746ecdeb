/*
 * Maps Terminal: a required code and name, columns with database defaults, a converted
 * confirmation policy, and four indexes over live rows. It also sets many single links, four of
 * them back to Terminal for printing, and three child collections. Every relationship uses
 * NoAction, so deleting a referenced row is refused rather than cascaded.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class TerminalConfiguration : BaseEntityConfiguration<Terminal>
{
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Terminal> builder)
    {
        base.Configure(builder);

        builder.Property(t => t.Code).IsRequired();
        builder.Property(t => t.Name).IsRequired();
        // A terminal inserted without an algorithm key or folder gets an empty string from the
        // database, which keeps these NOT NULL columns filled.
        builder.Property(t => t.TradeLotCodeAlgorithmKey).IsRequired().HasDefaultValue(string.Empty);
        builder.Property(t => t.FreedotFolder).IsRequired().HasDefaultValue(string.Empty);
        builder.Property(t => t.IsJalmeRelPackagingPrintActive).HasDefaultValue(false);
        // The value is converted by NullableEnumStringConverter, which is given
        // BatchConfirmationPolicy.None as its argument.
        builder.Property(t => t.BatchConfirmationPolicy)
            .HasConversion(new NullableEnumStringConverter<BatchConfirmationPolicy>(BatchConfirmationPolicy.None));

        // This index is unique over live rows: two active terminals cannot share a code, but a
        // deleted terminal does not block reuse of its code.
        builder.HasIndex(t => t.Code, "UX_Terminals_Active_Code")
            .IsUnique()
            .HasFilter(Active);
        // Terminals without an egg grader stay out of this index. TerminalTypeId, as the second
        // column, narrows a grader lookup to one terminal type.
        builder.HasIndex(t => new { t.EggGraderId, t.TerminalTypeId }, "IX_Terminals_Active_EggGrader_Type")
            .HasFilter(Active + " AND EggGraderId IS NOT NULL");
        builder.HasIndex(t => new { t.LocationId, t.TerminalTypeId }, "IX_Terminals_Active_Location_Type")
            .HasFilter(Active);
        builder.HasIndex(t => new { t.TerminalTemplateId, t.TerminalTypeId }, "IX_Terminals_Active_Template_Type")
            .HasFilter(Active + " AND TerminalTemplateId IS NOT NULL");

        builder.HasOne(t => t.Location).WithMany().HasForeignKey(t => t.LocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.ComponentLocation).WithMany().HasForeignKey(t => t.ComponentLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.FinishedProductLocation).WithMany().HasForeignKey(t => t.FinishedProductLocationId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.Series).WithMany().HasForeignKey(t => t.SeriesId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.EggGrader).WithMany().HasForeignKey(t => t.EggGraderId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.TerminalTemplate).WithMany().HasForeignKey(t => t.TerminalTemplateId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.TerminalType).WithMany().HasForeignKey(t => t.TerminalTypeId).OnDelete(DeleteBehavior.NoAction);

        // Printer terminals: each output can be printed through another terminal.
        builder.HasOne(t => t.DocumentPrinterTerminal).WithMany().HasForeignKey(t => t.DocumentPrinterTerminalId).OnDelete(DeleteBehavior.NoAction);
        // Like the document printer link, the PalletLabel, ExpPalletLabel and PackagingLabel links
        // each have their own foreign key to Terminal. Each of these outputs can therefore name a
        // different printer terminal.
        builder.HasOne(t => t.PalletLabelPrinterTerminal).WithMany().HasForeignKey(t => t.PalletLabelPrinterTerminalId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.ExpPalletLabelPrinterTerminal).WithMany().HasForeignKey(t => t.ExpPalletLabelPrinterTerminalId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(t => t.PackagingLabelPrinterTerminal).WithMany().HasForeignKey(t => t.PackagingLabelPrinterTerminalId).OnDelete(DeleteBehavior.NoAction);

        // WithOne() takes no argument here because TerminalQuickLocation has no navigation back to
        // Terminal, only the TerminalId key.
        builder.HasMany(t => t.TerminalQuickLocations)
            .WithOne()
            .HasForeignKey(tql => tql.TerminalId)
            .OnDelete(DeleteBehavior.NoAction);

        // Unlike the quick locations and the template rules, TerminalPrinters do have a Terminal
        // navigation back.
        builder.HasMany(t => t.TerminalPrinters)
            .WithOne(tp => tp.Terminal)
            .HasForeignKey(tp => tp.TerminalId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(t => t.TerminalDocumentTemplateRules)
            .WithOne()
            .HasForeignKey(r => r.TerminalId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
