/*
 * Maps BOMLine: its quantity as a NUMERIC column with precision 18 and scale 6, and its links to a
 * product and to a unit. Neither link cascades on delete.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class BOMLineConfiguration : BaseEntityConfiguration<BOMLine>
{
    public override void Configure(EntityTypeBuilder<BOMLine> builder)
    {
        base.Configure(builder);

        // Scale 6 holds a quantity such as 0.125.
        builder.Property(l => l.ProductQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasOne(l => l.Product)
            .WithMany()
            .HasForeignKey(l => l.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.UOM)
            .WithMany()
            .HasForeignKey(l => l.UOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
