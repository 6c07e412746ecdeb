/*
 * Maps VersionInfo with the base mapping and a NOT NULL VersionNumber. No index is added beyond
 * those of the base class.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class VersionInfoConfiguration : BaseEntityConfiguration<VersionInfo>
{
    public override void Configure(EntityTypeBuilder<VersionInfo> builder)
    {
        base.Configure(builder);

        builder.Property(v => v.VersionNumber).IsRequired();
    }
}
