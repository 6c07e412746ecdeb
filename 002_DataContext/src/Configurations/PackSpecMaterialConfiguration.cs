/*
 * Maps pack spec materials: the material type is stored as text with a default, three quantity
 * columns get fixed precision, and the material links to a main product and unit plus a separator
 * product and unit, none of which cascade deletes.
 */
using Shared.Common.Entities;
using Shared.Common.Enums;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackSpecMaterialConfiguration : BaseEntityConfiguration<PackSpecMaterial>
{
    public override void Configure(EntityTypeBuilder<PackSpecMaterial> builder)
    {
        base.Configure(builder);

        // The enum is written by name, not number, so reordering its members leaves stored rows
        // valid but renaming one does not. When the property is left at its CLR default on insert,
        // EF omits it and the database default Main applies.
        builder.Property(psm => psm.PackSpecMaterialType)
            .IsRequired()
            .HasConversion<string>()
            .HasDefaultValue(PackSpecMaterialType.Main);

        // Each column allows 12 digits before the point and 6 after.
        builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.QuantityPerLayer).HasPrecision(18, 6).HasColumnType("NUMERIC");
        builder.Property(d => d.SeparatorQuantityPerLayer).HasPrecision(18, 6).HasColumnType("NUMERIC");

        builder.HasOne(psm => psm.Product)
            .WithMany()
            .HasForeignKey(psm => psm.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(psm => psm.UOM)
            .WithMany()
            .HasForeignKey(psm => psm.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // The separator product and unit are their own relationships on separate key columns, so
        // one material row can reference two products and two units.
        builder.HasOne(psm => psm.SeparatorProduct)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorProductId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(psm => psm.SeparatorUOM)
            .WithMany()
            .HasForeignKey(psm => psm.SeparatorUOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
