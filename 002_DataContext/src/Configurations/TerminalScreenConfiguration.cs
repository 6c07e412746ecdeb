/*
 * Maps TerminalScreen with a required code and name on top of the base mapping. SeedData inserts
 * the screens through NewTerminalScreen.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class TerminalScreenConfiguration : BaseEntityConfiguration<TerminalScreen>
{
    public override void Configure(EntityTypeBuilder<TerminalScreen> builder)
    {
        base.Configure(builder);

        builder.Property(ts => ts.Code).IsRequired();
        builder.Property(ts => ts.Name).IsRequired();

    }
}
