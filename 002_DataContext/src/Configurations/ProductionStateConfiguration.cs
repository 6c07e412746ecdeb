/*
 * Runs the shared base setup for ProductionState, then requires Code, Name and Color on each row,
 * as for supply statuses.
 */
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

internal class ProductionStateConfiguration : BaseEntityConfiguration<ProductionState> {
	public override void Configure(EntityTypeBuilder<ProductionState> builder) {
		base.Configure(builder);
		builder.Property(ps => ps.Code).IsRequired();
		builder.Property(ps => ps.Name).IsRequired();
		builder.Property(ps => ps.Color).IsRequired();
	}
}
