/*
 * Maps the egg grader product entity, requiring its grader id and owning a collection of product
 * mappings.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class EggGraderProductConfiguration : BaseEntityConfiguration<EggGraderProduct>
{
    public override void Configure(EntityTypeBuilder<EggGraderProduct> builder)
    {
        base.Configure(builder);

        builder.Property(egp => egp.EggGraderId).IsRequired();

        // NoAction means deleting an egg grader product is not cascaded to its mapping rows.
        builder.HasMany(egp => egp.EggGraderProductMappings).WithOne(egpm => egpm.EggGraderProduct)
            .HasForeignKey(egpm => egpm.EggGraderProductId).OnDelete(deleteBehavior: DeleteBehavior.NoAction);
    }
}
