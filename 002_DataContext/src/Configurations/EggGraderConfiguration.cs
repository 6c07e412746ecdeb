/*
 * Configures EggGrader, which needs a grader type and a packing center location. It owns several
 * child collections, and deleting a grader cascades to some of them but not others.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class EggGraderConfiguration : BaseEntityConfiguration<EggGrader>
{
    public override void Configure(EntityTypeBuilder<EggGrader> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.EggGraderTypeId).IsRequired();
        builder.Property(p => p.PackingCenterLocationId).IsRequired();

        // The two required references use NoAction, so deleting a grader type or location does not
        // remove graders.
        builder.HasOne(c => c.EggGraderType).WithMany().HasForeignKey(c => c.EggGraderTypeId).OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(c => c.PackingCenterLocation).WithMany().HasForeignKey(c => c.PackingCenterLocationId).OnDelete(DeleteBehavior.NoAction);
        // Virtual locations use NoAction and no back navigation, so they are not deleted along
        // with the grader, unlike the four collections below.
        builder.HasMany(c => c.VirtualLocations).WithOne().HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.NoAction);
        // With Cascade, deleting a grader row also deletes its laying houses, equipment, products
        // and product mappings.
        builder.HasMany(c => c.LayingHouses).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderEquipments).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderProducts).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
        builder.HasMany(c => c.EggGraderProductMappings).WithOne(c => c.EggGrader).HasForeignKey(c => c.EggGraderId).OnDelete(DeleteBehavior.Cascade);
    }
}
