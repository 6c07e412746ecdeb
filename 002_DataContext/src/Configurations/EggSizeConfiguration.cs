/*
 * Maps egg size bands whose minimum and maximum weights use store type NUMERIC with precision 18
 * and scale 6.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggSizeConfiguration : BaseEntityConfiguration<EggSize>
{
    public override void Configure(EntityTypeBuilder<EggSize> builder)
    {
        base.Configure(builder);

        // MinWeight and MaxWeight get identical settings, so the two bounds keep the same number
        // of decimal places.
        builder.Property(d => d.MinWeight).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.MaxWeight).HasPrecision(18, 6).HasColumnType("NUMERIC");
    }
}
