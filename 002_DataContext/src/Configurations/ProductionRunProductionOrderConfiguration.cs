/*
 * Maps the link from a run to a production order with the base mapping plus one relationship to
 * ProductionOrder, leaving required-ness and delete behavior to Entity Framework Core conventions.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunProductionOrderConfiguration : BaseEntityConfiguration<ProductionRunProductionOrder>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductionOrder> builder)
    {
        base.Configure(builder);

        builder
            .HasOne(c => c.ProductionOrder)
            .WithMany()
            .HasForeignKey(c => c.ProductionOrderId);
    }
}
