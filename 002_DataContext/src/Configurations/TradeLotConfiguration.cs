/*
 * Maps TradeLot with a required code, its producer type stored as required text, and a unique code
 * index over live rows.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class TradeLotConfiguration : BaseEntityConfiguration<TradeLot>
{
    public override void Configure(EntityTypeBuilder<TradeLot> builder)
    {
        base.Configure(builder);

        builder.Property(tl => tl.Code).IsRequired();
        builder.Property(tl => tl.EggProducerTypeCode).HasConversion<string>(new EnumStringConverter<EggProducerTypeCode>()).IsRequired();

        // Two live trade lots cannot share a code. The code of a deleted lot can be used again.
        builder.HasIndex(tl => tl.Code, "UX_TradeLots_Active_Code")
            .IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
