/*
 * Maps ProductType with a required code and name and a link to LotType. SeedData fills that link
 * for every product type it seeds.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductTypeConfiguration : BaseEntityConfiguration<ProductType>
{
    public override void Configure(EntityTypeBuilder<ProductType> builder)
    {
        base.Configure(builder);

        builder.Property(pt => pt.Code).IsRequired();
        builder.Property(pt => pt.Name).IsRequired();
        // Codes are unique among live rows only. A row with IsDeleted set keeps its code without
        // blocking a new row that uses the same code.
        builder.HasIndex(pt => pt.Code).IsUnique().HasFilter("IsDeleted = 0");

        builder.HasOne(pt => pt.LotType)
            .WithMany()
            .HasForeignKey(pt => pt.LotTypeId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
