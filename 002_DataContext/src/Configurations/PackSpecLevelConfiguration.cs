/*
 * Maps a pack spec level and its materials. Each material carries PackSpecLevelId; WithOne() with
 * no argument gives materials no navigation back to the level, and deleting a level does not
 * cascade.
 */
using Shared.Common.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Data.Context.Configurations;

internal class PackSpecLevelConfiguration : BaseEntityConfiguration<PackSpecLevel>
{
    public override void Configure(EntityTypeBuilder<PackSpecLevel> builder)
    {
        base.Configure(builder);

        builder.HasMany(ps => ps.PackSpecMaterials)
            .WithOne()
            .HasForeignKey(psp => psp.PackSpecLevelId)
            .OnDelete(DeleteBehavior.NoAction);
    }
}
