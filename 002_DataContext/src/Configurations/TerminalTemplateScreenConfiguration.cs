/*
 * Maps each TerminalTemplateScreen row to one TerminalScreen through TerminalScreenId, while
 * TerminalScreen keeps no collection pointing back.
 */
using Data.Context.Abstractions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalTemplateScreenConfiguration : BaseEntityConfiguration<TerminalTemplateScreen>
{
    public override void Configure(EntityTypeBuilder<TerminalTemplateScreen> builder)
    {
        base.Configure(builder);

        builder.HasOne(c => c.TerminalScreen)
            .WithMany()
            .HasForeignKey(c => c.TerminalScreenId);
    }
}
