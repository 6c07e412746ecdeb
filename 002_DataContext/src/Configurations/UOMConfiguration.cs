/*
 * Maps UOM: a required name, abbreviation and type (the type stored as text), a NUMERIC factor, a
 * link to another UOM as its base, and a link to its category.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class UOMConfiguration : BaseEntityConfiguration<UOM>
{
    public override void Configure(EntityTypeBuilder<UOM> builder)
    {
        base.Configure(builder);

        builder.Property(u => u.Name).IsRequired();
        builder.Property(u => u.Abbreviation).IsRequired();
        builder.Property(u => u.UomType).HasConversion<string>(new EnumStringConverter<UomType>()).IsRequired();
        builder.Property(u => u.Factor).HasPrecision(18, 6).HasColumnType("NUMERIC");

        // BaseUom points back into the same table. NoAction refuses to delete a unit that other
        // units still use as their base.
        builder.HasOne(u => u.BaseUom).WithMany().HasForeignKey(u => u.BaseUomId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(u => u.Category).WithMany(c => c.UOMs).HasForeignKey(u => u.CategoryId).OnDelete(DeleteBehavior.NoAction);

    }
}
