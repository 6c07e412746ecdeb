/*
 * Maps the LotType entity for Entity Framework Core. After the shared base settings it makes Code
 * and Name required and stores five PropertyRequirement values through EnumStringConverter as
 * non-nullable columns.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class LotTypeConfiguration : BaseEntityConfiguration<LotType>
{
    public override void Configure(EntityTypeBuilder<LotType> builder)
    {
        base.Configure(builder);

        // Required makes both columns NOT NULL; an empty string still passes this rule.
        builder.Property(l => l.Code).IsRequired();
        builder.Property(l => l.Name).IsRequired();

        // These five mappings match the ones in LotConfiguration property for property, so both
        // tables hold the requirement values in identically converted, non-nullable columns.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
    }
}
