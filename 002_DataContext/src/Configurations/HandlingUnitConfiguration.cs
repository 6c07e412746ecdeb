/*
 * Maps handling units. Each unit has a required type, an identifier scheme stored as a string, an
 * identifier that is unique among active rows, links to a series and a pack spec, and a collection
 * of product lines. Apart from the unique identifier index, three filtered composite indexes pair
 * each foreign key with the identifier for rows where IsDeleted is 0.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class HandlingUnitConfiguration : BaseEntityConfiguration<HandlingUnit>
{
    public override void Configure(EntityTypeBuilder<HandlingUnit> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.HandlingUnitTypeId).IsRequired();
        // HasConversion<string> makes string the provider type, so the scheme is written through
        // EnumStringConverter instead of as a number.
        builder.Property(p => p.HandlingUnitIdentifierScheme).HasConversion<string>(new EnumStringConverter<HandlingUnitIdentifierScheme>(default)).IsRequired();
        // Filtered unique so a soft-deleted handling unit's identifier can be reused.
        builder.HasIndex(c => c.HandlingUnitIdentifier).IsUnique().HasFilter("IsDeleted = 0");
        builder.HasOne<HandlingUnitType>(c => c.HandlingUnitType).WithMany().HasForeignKey(c => c.HandlingUnitTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<Series>(c => c.Series).WithMany().HasForeignKey(c => c.SeriesId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne<PackSpec>(c => c.PackSpec).WithMany().HasForeignKey(c => c.PackSpecId).OnDelete(DeleteBehavior.NoAction);

        builder.HasMany(hu => hu.HandlingUnitProducts).WithOne(hup => hup.HandlingUnit)
            .HasForeignKey(hup => hup.HandlingUnitId).OnDelete(deleteBehavior: DeleteBehavior.NoAction);

        builder.HasIndex(hu => new { hu.SeriesId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_Series_Identifier").HasFilter("IsDeleted = 0");
        builder.HasIndex(hu => new { hu.HandlingUnitTypeId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_Type_Identifier").HasFilter("IsDeleted = 0");
        // Rows with no PackSpecId are left out of this index, unlike the series and type indexes.
        builder.HasIndex(hu => new { hu.PackSpecId, hu.HandlingUnitIdentifier }, "IX_HandlingUnits_Active_PackSpec_Identifier").HasFilter("IsDeleted = 0 AND PackSpecId IS NOT NULL");
    }
}
