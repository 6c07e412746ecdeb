/*
 * Maps TerminalTemplate together with the TerminalTemplateScreen rows that belong to it through
 * TerminalTemplateId.
 */
using Data.Context.Abstractions;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class TerminalTemplateConfiguration : BaseEntityConfiguration<TerminalTemplate>
{
    public override void Configure(EntityTypeBuilder<TerminalTemplate> builder)
    {
        base.Configure(builder);

        // WithOne() gives the screen row no navigation back to its template, and Cascade makes
        // deleting a template also delete its screen rows.
        builder.HasMany(c => c.TerminalTemplateScreens)
            .WithOne()
            .HasForeignKey(c => c.TerminalTemplateId)
            .OnDelete(DeleteBehavior.Cascade);
    }
}
