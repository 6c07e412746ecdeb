/*
 * Maps rows that assign an egg production system to an egg grader; both ids are required, and each
 * active pair is unique.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggGraderProductionSystemMappingConfiguration : BaseEntityConfiguration<EggGraderProductionSystemMapping>
{
    public override void Configure(EntityTypeBuilder<EggGraderProductionSystemMapping> builder)
    {
        base.Configure(builder);

        builder.Property(p => p.EggGraderId).IsRequired();
        builder.Property(p => p.EggProductionSystemId).IsRequired();
        // WithMany() is empty, so the production system has no navigation back to these rows, and
        // NoAction means deleting a system is not cascaded to them.
        builder.HasOne<EggProductionSystem>(c => c.EggProductionSystem).WithMany().HasForeignKey(c => c.EggProductionSystemId).OnDelete(DeleteBehavior.NoAction);

        // Filtered unique so a soft-deleted mapping row doesn't block an active one for the same pair.
        builder.HasIndex(egpsm => new { egpsm.EggGraderId, egpsm.EggProductionSystemId }, "UX_EggGraderProductionSystemMappings_Active_EggGrader_System").IsUnique()
            .HasFilter("IsDeleted = 0");
    }
}
