/*
 * Configures EggGraderEquipment, which requires a grader and owns consumables that are deleted
 * with it. Together with the grader's cascade, deleting a grader reaches down to the consumables
 * of its equipment.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

class EggGraderEquipmentConfiguration : BaseEntityConfiguration<EggGraderEquipment>
{
    public override void Configure(EntityTypeBuilder<EggGraderEquipment> builder)
    {
        base.Configure(builder);
        builder.Property(p => p.EggGraderId).IsRequired();
        builder.HasMany(c => c.EggGraderEquipmentConsumables).WithOne(c => c.EggGraderEquipment).HasForeignKey(c => c.EggGraderEquipmentId).OnDelete(DeleteBehavior.Cascade);
    }
}
