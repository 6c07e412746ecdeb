/*
 * Maps TerminalQuickLocation with a link to Location. Its TerminalId link is set in
 * TerminalConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalQuickLocationConfiguration : BaseEntityConfiguration<TerminalQuickLocation>
{
    public override void Configure(EntityTypeBuilder<TerminalQuickLocation> builder)
    {
        base.Configure(builder);

        // This index is unique over live rows: a terminal lists a location at most once, and a
        // deleted entry does not block adding that location again.
        builder.HasIndex(tql => new { tql.TerminalId, tql.LocationId }, "UX_TerminalQuickLocations_Active_Terminal_Location")
            .IsUnique()
            .HasFilter("IsDeleted = 0");

        builder.HasOne(tql => tql.Location).WithMany().HasForeignKey(tql => tql.LocationId).OnDelete(DeleteBehavior.NoAction);
    }
}
