/*
 * Maps the run status lookup with only the shared base mapping; runs reference it with NoAction
 * delete.
 */
using Data.Context.Configurations;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionRunStatusConfiguration : BaseEntityConfiguration<ProductionRunStatus>
{
    public override void Configure(EntityTypeBuilder<ProductionRunStatus> builder)
    {
        base.Configure(builder);
    }
}
