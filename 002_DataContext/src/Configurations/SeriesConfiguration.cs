/*
 * Maps Series with the base entity mapping and sizes its Code column to at most three characters.
 */
using Data.Context.Abstractions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class SeriesConfiguration : BaseEntityConfiguration<Series>
{
    public override void Configure(EntityTypeBuilder<Series> builder)
    {

        base.Configure(builder);

        builder.Property(s => s.Code).HasMaxLength(3);

    }
}
