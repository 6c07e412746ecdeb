/*
 * Maps the product lines inside a handling unit. The handling unit, product and unit of measure
 * ids are required, and the three quantity columns share precision 18 and scale 6.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class HandlingUnitProductConfiguration : BaseEntityConfiguration<HandlingUnitProduct>
{
    public override void Configure(EntityTypeBuilder<HandlingUnitProduct> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.HandlingUnitId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();
        builder.Property(l => l.UOMId).IsRequired();
        builder.Property(d => d.BaseQuantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.UOMFactor).HasPrecision(18, 6).HasColumnType("NUMERIC");
        // Both links use NoAction, so deleting a product or a unit of measure is not cascaded to
        // these lines.
        builder.HasOne<Product>(hup => hup.Product).WithMany().HasForeignKey(hup => hup.ProductId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<UOM>(hup => hup.UOM).WithMany().HasForeignKey(hup => hup.UOMId).OnDelete(DeleteBehavior.NoAction);

        // Neither index is unique, so the same product may appear on more than one active line of
        // a handling unit.
        builder.HasIndex(hup => new { hup.HandlingUnitId, hup.ProductId }, "IX_HandlingUnitProducts_Active_HandlingUnit_Product").HasFilter("IsDeleted = 0");
        builder.HasIndex(hup => new { hup.ProductId, hup.HandlingUnitId }, "IX_HandlingUnitProducts_Active_Product_HandlingUnit").HasFilter("IsDeleted = 0");
    }
}
