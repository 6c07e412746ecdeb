/*
 * Maps StockTrackingType with the base entity mapping and marks Name and Code as required, so the
 * database rejects rows missing either value.
 */
using Data.Context.Abstractions;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class StockTrackingTypeConfiguration : BaseEntityConfiguration<StockTrackingType>
{
    public override void Configure(EntityTypeBuilder<StockTrackingType> builder)
    {
        base.Configure(builder);

        builder.Property(e => e.Name)       
            .IsRequired();

        builder.Property(e => e.Code)       
            .IsRequired();

    }
}
