/*
 * Maps the pack spec to warehouse link using only the shared base setup; nothing specific to this
 * entity is configured.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackSpecWarehouseConfiguration : BaseEntityConfiguration<PackSpecWarehouse>
{
    public override void Configure(EntityTypeBuilder<PackSpecWarehouse> builder)
    {
        base.Configure(builder);

        // Relationships are configured in PackSpecConfiguration
    }
}
