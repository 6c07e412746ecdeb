/*
 * Maps TerminalState: a required State value, links to Terminal and TerminalScreen, and a unique
 * index over that pair.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalStateConfiguration : BaseEntityConfiguration<TerminalState>
{
    public override void Configure(EntityTypeBuilder<TerminalState> builder)
    {
        base.Configure(builder);

        builder.Property(ts => ts.State).IsRequired();

        // Among live rows, each terminal has at most one state per screen. A second live insert
        // for the same pair fails.
        builder.HasIndex(ts => new { ts.TerminalId, ts.TerminalScreenId }, "UX_TerminalStates_Active_Terminal_Screen")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasOne(ts => ts.Terminal).WithMany().HasForeignKey(ts => ts.TerminalId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(ts => ts.TerminalScreen).WithMany().HasForeignKey(ts => ts.TerminalScreenId).OnDelete(DeleteBehavior.NoAction);
    }
}
