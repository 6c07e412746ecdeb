/*
 * Maps the Lot entity for Entity Framework Core on top of the shared base configuration. Configure
 * applies the base settings first. It then makes the lot type, series and product keys required
 * and adds a uniqueness rule on product and code. It adds many filtered lookup indexes, stores
 * five requirement enums through EnumStringConverter, and links each lot to seven related entities
 * without cascading deletes. Every index except the plain ProductId one leaves out rows whose
 * IsDeleted is not 0, and most also leave out rows where their optional key is null.
 */
using Data.Context.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;
using Shared.Common.Enums;

namespace Data.Context.Configurations;

internal class LotConfiguration : BaseEntityConfiguration<Lot>
{
    /// <summary>
    /// This SQL text becomes the index filter, so an index that carries it holds only rows with
    /// IsDeleted equal to 0. A query needs an equivalent condition for the database to use such an
    /// index.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    public override void Configure(EntityTypeBuilder<Lot> builder)
    {
        // Runs first so the settings below are layered over the shared ones, and a later fluent
        // call replaces an earlier one on the same property.
        base.Configure(builder);

        builder.Property(l => l.LotTypeId).IsRequired();
        builder.Property(l => l.SeriesId).IsRequired();
        builder.Property(l => l.ProductId).IsRequired();

        // This plain index is on ProductId alone; IsUnique(false) states outright that many lots
        // may share one product.
        builder.HasIndex(e => e.ProductId).IsUnique(false);

        // Explicit index for code + product combination (unique)
        builder.HasIndex(e => new { e.ProductId, e.Code })
            .IsUnique()
            .HasFilter(Active);

        // Filtered indexes for better query performance on active records
        builder.HasIndex(x => x.Code, "IX_Lots_Active_Code")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.LayDate, x.EggProducerCode });

        // Id follows LayDate so rows with the same lay date still have a fixed order, which a sort
        // by lay date then Id can read straight from the index. Code and EggProducerCode are
        // stored in the index so no table lookup is needed.
        builder.HasIndex(x => new { x.LayDate, x.Id }, "IX_Lots_Active_LayDate")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.Code, x.EggProducerCode });

        builder.HasIndex(x => x.EggProducerCode, "IX_Lots_Active_EggProducerCode")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.Code, x.LayDate });

        // Index for Barrel/Series queries (GetLotsByBarrelAsync): series + production date
        builder.HasIndex(l => new { l.SeriesId, l.ProductionDate }, "IX_Lots_Active_Series_ProductionDate")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");

        // Index for GetLotsByProductionDateAsync: date + product
        builder.HasIndex(l => new { l.ProductId, l.ProductionDate }, "IX_Lots_Active_Product_ProductionDate")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");

        // Index for Point of Packing queries: packing center + date
        builder.HasIndex(l => new { l.PackingCenterLocationId, l.ProductionDate }, "IX_Lots_Active_PackingCenter_ProductionDate")
            .HasFilter("IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL AND ProductionDate IS NOT NULL");

        // Index for QueryAsync filtering and JOIN performance
        builder.HasIndex(l => new { l.LotTypeId, l.ProductId }, "IX_Lots_Active_LotType_Product")
            .HasFilter(Active);

        // The filter drops lots with no trade lot, so this index serves only queries that restrict
        // TradeLotId to a value.
        builder.HasIndex(l => new { l.TradeLotId, l.ProductId }, "IX_Lots_Active_TradeLot_Product")
            .HasFilter("IsDeleted = 0 AND TradeLotId IS NOT NULL");

        // Index for GetPackStockAsync lookup by TradeLotId
        builder.HasIndex(l => l.TradeLotId, "IX_Lots_Active_TradeLot")
            .HasFilter("IsDeleted = 0 AND TradeLotId IS NOT NULL");

        // Same pattern for SequenceNumber: only lots with IsDeleted equal to 0 that have a
        // sequence number are indexed.
        builder.HasIndex(l => l.SequenceNumber, "IX_Lots_Active_SequenceNumber")
            .HasFilter("IsDeleted = 0 AND SequenceNumber IS NOT NULL");

        builder.HasIndex(l => new { l.ProductionBatchId, l.ProductId }, "IX_Lots_Active_ProductionBatch_Product")
            .HasFilter("IsDeleted = 0 AND ProductionBatchId IS NOT NULL");

        builder.HasIndex(l => new { l.EggProductionSystemId, l.ProductId }, "IX_Lots_Active_EggProductionSystem_Product")
            .HasFilter("IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

        // The five requirement properties share one mapping, EnumStringConverter with default as
        // its argument, and none may be null. LotTypeConfiguration maps the same five properties
        // the same way, so both tables keep matching column definitions only while both are edited
        // together.
        builder.Property(c => c.BestBeforeDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.LayDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();
        builder.Property(c => c.ProductionDateRequirement)
            .HasConversion(new EnumStringConverter<PropertyRequirement>(default))
            .IsRequired();

        // Every relationship here uses NoAction, so the database neither cascades nor clears the
        // key. Deleting a referenced lot type, series, product or other row fails while a lot
        // still points to it. WithMany() with no argument means the related type exposes no
        // collection of lots.
        builder.HasOne(l => l.LotType)
            .WithMany()
            .HasForeignKey(l => l.LotTypeId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.Series)
            .WithMany()
            .HasForeignKey(l => l.SeriesId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.Product)
            .WithMany()
            .HasForeignKey(l => l.ProductId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.EggProductionSystem)
            .WithMany()
            .HasForeignKey(l => l.EggProductionSystemId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.TradeLot)
            .WithMany()
            .HasForeignKey(l => l.TradeLotId)
            .OnDelete(DeleteBehavior.NoAction);
        builder.HasOne(l => l.PackingCenterLocation)
            .WithMany()
            .HasForeignKey(l => l.PackingCenterLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(l => l.ProductionBatch)
            .WithMany()
            .HasForeignKey(l => l.ProductionBatchId)
            .OnDelete(DeleteBehavior.NoAction);

        // Index for GetLotsByProductGroupAsync: date + product
        builder.HasIndex(l => new { l.ProductionDate, l.ProductId }, "IX_Lots_Active_ProductionDate_Product")
            .HasFilter("IsDeleted = 0 AND ProductionDate IS NOT NULL");
    }
}
