/*
 * Registers ProductionRunSupplyStatus after the shared base setup and marks Code, Name and Color
 * as required, so each status row must carry all three.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunSupplyStatusConfiguration : BaseEntityConfiguration<ProductionRunSupplyStatus> {
    public override void Configure(EntityTypeBuilder<ProductionRunSupplyStatus> builder) {
        base.Configure(builder);
        builder.Property(ps => ps.Code).IsRequired();
        builder.Property(ps => ps.Name).IsRequired();
        builder.Property(ps => ps.Color).IsRequired();
    }
}
