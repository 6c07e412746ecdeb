/*
 * Maps UOMCategory with a required name. Its UOMs collection is tied to UOM.CategoryId in
 * UOMConfiguration.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class UOMCategoryConfiguration : BaseEntityConfiguration<UOMCategory>
{
    public override void Configure(EntityTypeBuilder<UOMCategory> builder)
    {
        base.Configure(builder);

        builder.Property(c => c.Name).IsRequired();
    }
}
