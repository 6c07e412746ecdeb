/*
 * Maps the equipment consumable entity: a required grader equipment id, a fixed-scale rate column,
 * and links to a product and a unit of measure.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggGraderEquipmentConsumableConfiguration : BaseEntityConfiguration<EggGraderEquipmentConsumable>
{
    public override void Configure(EntityTypeBuilder<EggGraderEquipmentConsumable> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderEquipmentId).IsRequired();
        // Precision 18 with scale 6 allows 12 digits before the decimal point and 6 after.
        builder.Property(p => p.RatePerThousandEggs).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.HasOne<Product>(c => c.Product).WithMany().HasForeignKey(c => c.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<UOM>(c => c.UOM).WithMany().HasForeignKey(c => c.UOMId).OnDelete(DeleteBehavior.NoAction);
    }
}
