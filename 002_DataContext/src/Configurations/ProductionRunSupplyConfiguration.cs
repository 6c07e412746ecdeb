/*
 * Maps ProductionRunSupply after the shared base setup: each supply belongs to a production run,
 * has a status, and may point to an egg production system, pavillion, supplier, lot and egg
 * producer site. Only its batches are deleted along with it, and every other link uses NoAction.
 * The indexes cover active rows and begin with the run, supplier, lot or producer site.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class ProductionRunSupplyConfiguration : BaseEntityConfiguration<ProductionRunSupply> {
	public override void Configure(EntityTypeBuilder<ProductionRunSupply> builder) {
		base.Configure(builder);
		// InfeedTypeCode is read and written through EnumStringConverter<InfeedTypeCode>.
		builder.Property(e => e.InfeedTypeCode).HasConversion(new EnumStringConverter<InfeedTypeCode>());
		builder.Property(e => e.ProductionRunId).IsRequired();
		builder.Property(e => e.ProductionRunSupplyStatusId).IsRequired();

		builder.Property(d => d.Quantity).HasPrecision(18, 6).HasColumnType("NUMERIC");

		// With NoAction, EF does not cascade deletes along these links, and removing a referenced
		// row is left to the database's foreign key check.
		builder.HasOne(e => e.EggProductionSystem)
			.WithMany()
			.HasForeignKey(e => e.EggProductionSystemId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(e => e.Pavillion)
			.WithMany()
			.HasForeignKey(e => e.PavillionId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(e => e.Supplier)
			.WithMany()
			.HasForeignKey(e => e.SupplierId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(e => e.Lot)
			.WithMany()
			.HasForeignKey(e => e.LotId)
			.OnDelete(DeleteBehavior.NoAction);

		builder.HasOne(e => e.EggProducerSite)
			.WithMany()
			.HasForeignKey(e => e.EggProducerSiteId)
			.OnDelete(DeleteBehavior.NoAction);

		// Deleting a supply also deletes its ProductionRunSupplyBatches.
		builder.HasMany(c => c.ProductionRunSupplyBatches)
			.WithOne(c => c.ProductionRunSupply)
			.HasForeignKey(c => c.ProductionRunSupplyId)
			.OnDelete(DeleteBehavior.Cascade);

		builder.HasIndex(prs => new { prs.ProductionRunId, prs.ProductionRunSupplyStatusId }, "IX_ProductionRunSupplies_Active_ProductionRun_Status")
			.HasFilter("IsDeleted = 0");

		// Each of these filters also drops rows whose leading column is null, since such rows
		// cannot be reached through that key.
		builder.HasIndex(prs => new { prs.SupplierId, prs.ProductionRunId }, "IX_ProductionRunSupplies_Active_Supplier_ProductionRun")
			.HasFilter("IsDeleted = 0 AND SupplierId IS NOT NULL");

		builder.HasIndex(prs => new { prs.LotId, prs.ProductionRunId }, "IX_ProductionRunSupplies_Active_Lot_ProductionRun")
			.HasFilter("IsDeleted = 0 AND LotId IS NOT NULL");

		builder.HasIndex(prs => new { prs.EggProducerSiteId, prs.ProductionRunId }, "IX_ProductionRunSupplies_Active_EggProducerSite_ProductionRun")
			.HasFilter("IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");
	}
}
