/*
 * Maps BOM with a required name and product, two columns that have database defaults, and its
 * lines, which link through BOMLine.BOMId.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class BOMConfiguration : BaseEntityConfiguration<BOM>
{
    public override void Configure(EntityTypeBuilder<BOM> builder)
    {
        base.Configure(builder);

        builder.Property(b => b.Name).IsRequired();
        builder.Property(b => b.ProductId).IsRequired();
        // Rows inserted without these values get an empty string and false from the database,
        // which keeps these NOT NULL columns filled.
        builder.Property(b => b.JalmeRelPackagingTemplateCode).IsRequired().HasDefaultValue(string.Empty);
        builder.Property(b => b.JalmeRelUseAltPackingCenterCode).IsRequired().HasDefaultValue(false);

        builder.HasMany(b => b.Lines)
            .WithOne() // BOMLine has no navigation back to BOM
            .HasForeignKey(l => l.BOMId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
