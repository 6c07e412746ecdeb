using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class EggProducerSiteConfiguration : BaseEntityConfiguration<EggProducerSite>
{
    public override void Configure(EntityTypeBuilder<EggProducerSite> builder)
    {
        base.Configure(builder);

        // Filtered unique so a soft-deleted site's Code can be reused for a new site.
        builder.HasIndex(c => c.Code).IsUnique().HasFilter("IsDeleted = 0");
        builder.Property(c => c.EggProducerTypeCode).HasConversion<string>(new EnumStringConverter<EggProducerTypeCode>()).IsRequired();
    }
}
