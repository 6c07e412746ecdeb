/*
 * Maps the DocumentLineAllocation entity for Entity Framework Core on SQL Server: it requires the
 * document, line, product and unit keys, and adds filtered covering indexes over origin,
 * destination, product, lot, batch and handling-unit columns. It also fixes decimal precision on
 * the quantity fields and declares the foreign keys to the referenced entities with no delete
 * action. Nearly every index filter excludes soft-deleted rows through an IsDeleted = 0 condition,
 * so these indexes only serve queries that carry that condition. The whole mapping runs once, in
 * Configure, when the model is built.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Shared.Common.Entities;

namespace Data.Context.Configurations;

/// <summary>
/// Inherits the shared entity mapping from BaseEntityConfiguration and adds the allocation-specific
/// schema on top of it.
/// </summary>
internal class DocumentLineAllocationConfiguration : BaseEntityConfiguration<DocumentLineAllocation>
{
    /// <summary>
    /// Raw SQL text passed to HasFilter without translation, so the column name must match the
    /// mapped column name exactly; renaming the column without changing this string breaks the
    /// generated index filters.
    /// </summary>
    const string Active = "IsDeleted = 0";
    public override void Configure(EntityTypeBuilder<DocumentLineAllocation> builder)
    {
        // Applies the base mapping before the entity-specific settings. The filters below name
        // IsDeleted and CreatedAt, which this method never configures itself.
        base.Configure(builder);

        // Makes these columns non-nullable in the schema, so an insert without a document, line,
        // product or unit is rejected.
        builder.Property(e => e.DocumentId).IsRequired();
        builder.Property(e => e.DocumentLineId).IsRequired();
        builder.Property(e => e.ProductId).IsRequired();
        builder.Property(e => e.UOMId).IsRequired();

        // Key order decides which queries can seek. A query filtering on OriginLocationId and
        // ProductId can use this index through its leading columns, but a query filtering only on
        // ProductId cannot and falls to the ProductDims index. The included columns let such
        // queries read quantities and units from the index without looking up the table row.
        builder.HasIndex(x => new
        {
            x.OriginLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.OriginHandlingUnitId,
            x.LotId,
            x.DocumentId
        }, "IX_DLA_Active_Inventory_OriginDims")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.DestinationLocationId,
                x.DestinationHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // Mirror of the origin index with the destination location and destination handling unit
        // in the key, for queries that look rows up by where stock was moved to.
        builder.HasIndex(x => new
        {
            x.DestinationLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.DestinationHandlingUnitId,
            x.LotId,
            x.DocumentId
        }, "IX_DLA_Active_Inventory_DestinationDims")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.OriginHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // Same columns as the origin index, but DocumentId leads, so lookups confined to one
        // document can seek on it first and then narrow by origin dimensions.
        builder.HasIndex(x => new
        {
            x.DocumentId,
            x.OriginLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.OriginHandlingUnitId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ByDocument_Origin")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.DestinationLocationId,
                x.DestinationHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // Document-first counterpart of the destination index, for per-document lookups by
        // destination location and handling unit.
        builder.HasIndex(x => new
        {
            x.DocumentId,
            x.DestinationLocationId,
            x.ProductId,
            x.ProductPackagingId,
            x.DestinationHandlingUnitId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ByDocument_Destination")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.OriginHandlingUnitId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // Keyed by ProductionBatchId then DocumentId, so rows for one batch, optionally within one
        // document, are found by a seek. Both location pairs and the packaging are included, so
        // either side of the movement can be read from the index.
        builder.HasIndex(x => new
        {
            x.ProductionBatchId,
            x.DocumentId,
            x.ProductId,
            x.LotId
        }, "IX_DLA_Active_Inventory_ProductionBatch")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.DestinationLocationId,
                x.OriginHandlingUnitId,
                x.DestinationHandlingUnitId,
                x.ProductPackagingId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.OutputLotId,
                x.DocumentLineId
            });

        // Keyed by OutputLotId, for finding the rows that produced or moved a given output lot.
        // LotId and ProductionBatchId are carried as included columns instead.
        builder.HasIndex(x => new
        {
            x.OutputLotId,
            x.DocumentId,
            x.ProductId
        }, "IX_DLA_Active_Inventory_OutputLot")
            .HasFilter(Active)
            .IncludeProperties(x => new
            {
                x.Id,
                x.OriginLocationId,
                x.DestinationLocationId,
                x.OriginHandlingUnitId,
                x.DestinationHandlingUnitId,
                x.ProductPackagingId,
                x.LotId,
                x.Quantity,
                x.MainUOMQuantity,
                x.MainUOMId,
                x.UOMId,
                x.UnitsPerPackage,
                x.ProductionBatchId,
                x.DocumentLineId
            });

        // Unnamed, so Entity Framework generates the index name. Rows with no destination handling
        // unit are left out, which keeps the index small. CreatedAt as the second key column
        // orders each unit's rows by creation time, and DocumentId is included so the owning
        // document can be read without a table lookup.
        builder
            .HasIndex(e => new { e.DestinationHandlingUnitId, e.CreatedAt })
            .IncludeProperties(e => new { e.DocumentId })
            .HasFilter($"DestinationHandlingUnitId IS NOT NULL AND {Active}");

        // Product-first key that serves queries filtering on product and, optionally, packaging,
        // lot and batch, with no location condition.
        builder
            .HasIndex(dla => new
            {
                dla.ProductId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.ProductionBatchId,
                dla.DocumentId
            }, "IX_DLA_Active_Inventory_ProductDims")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.DocumentLineId
            });

        // Product-first variant of the origin index. Rows with no origin location are excluded by
        // the filter, so only rows moving stock out of a location are indexed.
        builder
            .HasIndex(dla => new
            {
                dla.ProductId,
                dla.OriginLocationId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.OriginHandlingUnitId,
                dla.DocumentId
            }, "IX_DLA_Active_Inventory_Product_OriginDims")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.DestinationLocationId,
                dla.DestinationHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.ProductionBatchId,
                dla.DocumentLineId
            });

        // Product-first variant of the destination index, limited to rows that have a destination
        // location.
        builder
            .HasIndex(dla => new
            {
                dla.ProductId,
                dla.DestinationLocationId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.DestinationHandlingUnitId,
                dla.DocumentId
            }, "IX_DLA_Active_Inventory_Product_DestinationDims")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.OriginHandlingUnitId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage,
                dla.OutputLotId,
                dla.ProductionBatchId,
                dla.DocumentLineId
            });

        // Narrow key on product and document. It includes fewer columns than the indexes above, so
        // a query that also needs OutputLotId or DocumentLineId will need lookups into the table.
        builder
            .HasIndex(dla => new { dla.ProductId, dla.DocumentId }, "IX_DLA_Active_Product_Document")
            .HasFilter("IsDeleted = 0 AND ProductId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId,
                dla.UnitsPerPackage
            });

        // Lot-first key limited to rows with a lot. UnitsPerPackage is not included, so reading it
        // requires a table lookup.
        builder
            .HasIndex(dla => new { dla.LotId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_Lot_Product_Document")
            .HasFilter("IsDeleted = 0 AND LotId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.OriginHandlingUnitId,
                dla.DestinationHandlingUnitId,
                dla.ProductPackagingId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // Limited to rows with an origin handling unit, for finding what a given unit supplied, by
        // product and document.
        builder
            .HasIndex(dla => new { dla.OriginHandlingUnitId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_OriginHU_Product_Document")
            .HasFilter("IsDeleted = 0 AND OriginHandlingUnitId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.DestinationHandlingUnitId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // Counterpart for the destination handling unit, keyed by product and document rather than
        // by creation time as the unnamed index is.
        builder
            .HasIndex(dla => new { dla.DestinationHandlingUnitId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_DestinationHU_Product_Document")
            .HasFilter("IsDeleted = 0 AND DestinationHandlingUnitId IS NOT NULL")
            .IncludeProperties(dla => new
            {
                dla.OriginLocationId,
                dla.DestinationLocationId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.MainUOMId,
                dla.UOMId
            });

        // Keyed by line then document, for gathering a line's allocations. Only the product,
        // packaging, lot, quantities and UOMId are included.
        builder
            .HasIndex(dla => new { dla.DocumentLineId, dla.DocumentId }, "IX_DLA_Active_DocumentLine_Document")
            .HasFilter(Active)
            .IncludeProperties(dla => new
            {
                dla.ProductId,
                dla.ProductPackagingId,
                dla.LotId,
                dla.Quantity,
                dla.MainUOMQuantity,
                dla.UOMId
            });

        // No included columns, so this index only locates rows by egg size, product and document;
        // every other column is read from the table row.
        builder
            .HasIndex(dla => new { dla.EggSizeId, dla.ProductId, dla.DocumentId }, "IX_DLA_Active_EggSize_Product_Document")
            .HasFilter("IsDeleted = 0 AND EggSizeId IS NOT NULL");

        // Precision 18 with scale 6 leaves 12 digits before the decimal point and 6 after. For
        // example, 2.5 units per package fits, but a value of 10^12 or more does not.
        builder.Property(d => d.UnitsPerPackage)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // Same 18,6 NUMERIC mapping as UnitsPerPackage, so quantities and unit factors share one
        // scale.
        builder.Property(d => d.Quantity)
   .HasPrecision(18, 6)
   .HasColumnType("NUMERIC");

        // Same mapping for the quantity expressed in the main unit. Keeping all three fields at
        // scale 6 avoids scale mismatches when they are compared or multiplied.
        builder.Property(d => d.MainUOMQuantity)
   .HasPrecision(18, 6)
   .HasColumnType("NUMERIC");


        // Product: restrict removal of Product while allocations exist
        builder.HasOne(c => c.Product)
            .WithMany()
            .HasForeignKey(c => c.ProductId)
            .OnDelete(DeleteBehavior.NoAction);

        // PackagingId: restrict removal while allocations exist
        builder.HasOne(c => c.ProductPackaging)
            .WithMany()
            .HasForeignKey(c => c.ProductPackagingId)
            .OnDelete(DeleteBehavior.NoAction);

        // UOM (line item UOM): restrict removal while allocations exist
        builder.HasOne(c => c.UOM)
            .WithMany()
            .HasForeignKey(c => c.UOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // MainUOM: restrict removal while allocations exist
        builder.HasOne(c => c.MainUOM)
            .WithMany()
            .HasForeignKey(c => c.MainUOMId)
            .OnDelete(DeleteBehavior.NoAction);

        // ProductionBatch: restrict removal while allocations exist
        builder.HasOne(c => c.ProductionBatch)
            .WithMany()
            .HasForeignKey(c => c.ProductionBatchId)
            .OnDelete(DeleteBehavior.NoAction);

        // OriginLocation: restrict removal while allocations exist
        builder.HasOne(c => c.OriginLocation)
            .WithMany()
            .HasForeignKey(c => c.OriginLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        // DestinationLocation: restrict removal while allocations exist
        builder.HasOne(c => c.DestinationLocation)
            .WithMany()
            .HasForeignKey(c => c.DestinationLocationId)
            .OnDelete(DeleteBehavior.NoAction);

        // Lot: restrict removal while allocations exist
        builder.HasOne(c => c.Lot)
            .WithMany()
            .HasForeignKey(c => c.LotId)
            .OnDelete(DeleteBehavior.NoAction);

        // OriginHandlingUnit: restrict removal while allocations exist
        builder.HasOne(c => c.OriginHandlingUnit)
            .WithMany()
            .HasForeignKey(c => c.OriginHandlingUnitId)
            .OnDelete(DeleteBehavior.NoAction);

        // DestinationHandlingUnit: restrict removal while allocations exist
        builder.HasOne(c => c.DestinationHandlingUnit)
            .WithMany()
            .HasForeignKey(c => c.DestinationHandlingUnitId)
            .OnDelete(DeleteBehavior.NoAction);

        // OutputLot: restrict removal while allocations exist
        builder.HasOne(c => c.OutputLot)
            .WithMany()
            .HasForeignKey(c => c.OutputLotId)
            .OnDelete(DeleteBehavior.NoAction);

        // As with the other references, deleting an egg size that allocations still point to is
        // refused by the database rather than cascaded. Several targets here are referenced twice,
        // such as the two locations or UOM and MainUOM, and SQL Server rejects multiple cascade
        // paths to one table.
        builder.HasOne(c => c.EggSize)
           .WithMany()
           .HasForeignKey(c => c.EggSizeId)
           .OnDelete(DeleteBehavior.NoAction);
    }
}
