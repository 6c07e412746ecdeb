/*
 * Maps ProductionRunBox with the shared base mapping and requires the key to its parent product
 * batch, whose cascade delete is set in the parent's configuration.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunBoxConfiguration : BaseEntityConfiguration<ProductionRunBox>
{
    public override void Configure(EntityTypeBuilder<ProductionRunBox> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.ProductionRunProductBatchId).IsRequired();
    }
}
