/*
 * Builds the Entity Framework Core model for Document. It first applies the shared base
 * configuration, then marks two foreign keys required and fixes the precision of three quantity
 * columns. It then declares a set of filtered covering indexes that hold only rows where IsDeleted
 * is 0, each pairing filter columns with a trailing order column for listing, lookup or keyset
 * paging. Finally, every relationship to lines, allocations, batches and reference entities is
 * wired with NoAction delete, so no delete in the database cascades from or to a Document.
 */
namespace Data.Context.Configurations;

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

using Shared.Common.Entities;

/// <summary>
/// Inherits the shared entity configuration and extends it in Configure; anything the base sets can
/// be overridden by the later calls here.
/// </summary>
internal class DocumentConfiguration : BaseEntityConfiguration<Document>
{
    /// <summary>
    /// Raw SQL text placed into the index WHERE clause, so it names the column as stored; renaming
    /// IsDeleted needs this string and every inline filter below that repeats it changed too.
    /// </summary>
    private const string Active = "IsDeleted = 0";

    /// <summary>
    /// Called while the model is built, so changes here take effect only through a new migration.
    /// </summary>
    public override void Configure(EntityTypeBuilder<Document> builder)
    {
        // Runs before the Document-specific settings so those settings win where both touch the
        // same property.
        base.Configure(builder);

        // IsRequired makes the column NOT NULL, which both indexes starting with DocumentTypeId
        // rely on to hold every active row.
        builder.Property(e => e.DocumentTypeId).IsRequired();
        builder.Property(e => e.SeriesId).IsRequired();

        // Precision 18 with scale 6 leaves 12 digits before the point and 6 after, e.g.
        // 123456789012.123456; a value with more integer digits cannot be stored.
        builder.Property(d => d.QuantityPlanned)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.QuantityProduced)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        builder.Property(d => d.TotalQuantity)
            .HasPrecision(18, 6)
            .HasColumnType("NUMERIC");

        // These two plain indexes carry no filter, so unlike the rest they also hold soft-deleted
        // rows.
        builder.HasIndex(e => e.Date);
        builder.HasIndex(e => e.Number);

        // Id after Date breaks ties between documents on the same date, giving a stable order for
        // keyset paging; the included columns let such a query skip the table lookup.
        builder.HasIndex(x => new { x.Date, x.Id }, "IX_Documents_Active_Inventory_Date")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.DocumentTypeId, x.DocumentStatusId, x.CreatedAt });

        // List by document type + status with keyset on Id (used by Document/Query endpoints).
        builder.HasIndex(x => new { x.DocumentTypeId, x.DocumentStatusId, x.Id }, "IX_Documents_Active_Type_Status")
            .HasFilter(Active)
            .IncludeProperties(x => new { x.Date, x.CreatedAt });

        // Natural key and fast GET by (typeId, seriesId, number).
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.Number }, "UX_Documents_Active_Type_Series_Number")
            .HasFilter(Active)
            .IsUnique()
            .IncludeProperties(d => new { d.Date, d.DocumentStatusId, d.UpdatedAt });

        // Smart Upsert (concurrency): typed range [Date, Date+1day) + Number.
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.Date, d.Number }, "IX_Documents_Active_Type_Series_Date_Number")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.DocumentStatusId, d.CreatedAt, d.UpdatedAt });

        // Cursor keyset on workload-driving list filter (DocumentTypeId + SeriesId).
        // Used by Get Document Page keyset navigation.
        builder.HasIndex(d => new { d.DocumentTypeId, d.SeriesId, d.UpdatedAt }, "IX_Documents_Active_Type_Series_UpdatedAt")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.Date, d.Number, d.DocumentStatusId });

        // Mobile scanner consultation: typeId IN subset + seriesId + destinationLocationId.
        builder.HasIndex(d => new { d.SeriesId, d.DestinationLocationId, d.UpdatedAt }, "IX_Documents_Active_Series_Destination_UpdatedAt")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.Date, d.Number });

        // Activity filter: only documents with DestinationLocationId set.
        builder.HasIndex(d => new { d.DestinationLocationId, d.UpdatedAt }, "IX_Documents_Active_Destination_UpdatedAt")
            .HasFilter("IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.SeriesId, d.Date, d.Number });

        // Same leading pair as the Type_Status index, but Date comes before Id, so rows of one
        // type and status come out in date order.
        builder.HasIndex(d => new { d.DocumentTypeId, d.DocumentStatusId, d.Date, d.Id }, "IX_Documents_Active_Type_Status_Date")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.SeriesId, d.Number, d.CreatedAt });

        // Partner-scoped listing (Customer/Supplier dimensions).
        builder.HasIndex(d => new { d.CustomerId, d.Date, d.Id }, "IX_Documents_Active_Customer_Date")
            .HasFilter("IsDeleted = 0 AND CustomerId IS NOT NULL")
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.SeriesId, d.Number });

        // The filter leaves out rows with no supplier, so the index stays small; a query must also
        // exclude deleted rows for the database to be able to use it.
        builder.HasIndex(d => new { d.SupplierId, d.Date, d.Id }, "IX_Documents_Active_Supplier_Date")
            .HasFilter("IsDeleted = 0 AND SupplierId IS NOT NULL")
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.SeriesId, d.Number });

        // Warehouse-scoped listing (Origin/Destination WH filters).
        builder.HasIndex(d => new { d.OriginLocationId, d.Date, d.Id }, "IX_Documents_Active_OriginLocation_Date")
            .HasFilter("IsDeleted = 0 AND OriginLocationId IS NOT NULL")
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.SeriesId, d.Number });

        // Same filter as the Destination_UpdatedAt index but ordered by Date and Id, for
        // date-ordered listing of one destination.
        builder.HasIndex(d => new { d.DestinationLocationId, d.Date, d.Id }, "IX_Documents_Active_DestinationLocation_Date")
            .HasFilter("IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
            .IncludeProperties(d => new { d.DocumentTypeId, d.DocumentStatusId, d.SeriesId, d.Number });

        // Parent lookup: RelatedDocumentId filter, Id ordering.
        builder.HasIndex(d => new { d.RelatedDocumentId, d.Id }, "IX_Documents_Active_RelatedDocument")
            .HasFilter("IsDeleted = 0 AND RelatedDocumentId IS NOT NULL");

        // Lines are not removed when a Document row is deleted in the database; with NoAction the
        // delete fails while lines still reference the document.
        builder.HasMany(c => c.DocumentLines)
            .WithOne(c => c.Document)
            .HasForeignKey(c => c.DocumentId)
            .OnDelete(DeleteBehavior.NoAction);

        // The order of OnDelete and HasForeignKey in the chain does not change the result.
        builder.HasMany(c => c.DocumentLineAllocations)
            .WithOne(c => c.Document)
            .OnDelete(DeleteBehavior.NoAction)
            .HasForeignKey(c => c.DocumentId);

        builder.HasMany(c => c.PackagingMaterialAllocations)
            .WithOne(c => c.Document)
            .OnDelete(DeleteBehavior.NoAction)
            .HasForeignKey(c => c.DocumentId);

        builder.HasMany(c => c.DocumentProductionBatches)
            .WithOne(c => c.Document)
            .OnDelete(DeleteBehavior.NoAction)
            .HasForeignKey(c => c.DocumentId);

        // WithMany() with no argument means DocumentType has no collection back to its documents.
        builder.HasOne(c => c.DocumentType)
             .WithMany()
             .HasForeignKey(c => c.DocumentTypeId)
             .OnDelete(DeleteBehavior.NoAction) // NoAction to prevent deleting if documents exist
             .IsRequired();

        builder.HasOne(c => c.DocumentStatus)
             .WithMany()
             .HasForeignKey(c => c.DocumentStatusId)
             .OnDelete(DeleteBehavior.NoAction) // NoAction to prevent deleting if documents exist
             .IsRequired();

        // Self-reference to another Document; not marked IsRequired, so whether it may be empty
        // follows the property's type.
        builder.HasOne(c => c.RelatedDocument)
             .WithMany()
             .HasForeignKey(c => c.RelatedDocumentId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.DestinationLocation)
             .WithMany()
             .HasForeignKey(c => c.DestinationLocationId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.OriginLocation)
             .WithMany()
             .HasForeignKey(c => c.OriginLocationId)
             .OnDelete(DeleteBehavior.NoAction);

        // SeriesId was already made required above, even though this relationship does not call
        // IsRequired.
        builder.HasOne(c => c.Series)
             .WithMany()
             .HasForeignKey(c => c.SeriesId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Customer)
           .WithMany()
             .HasForeignKey(c => c.CustomerId)
            .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Supplier)
             .WithMany()
             .HasForeignKey(c => c.SupplierId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Product)
             .WithMany()
             .HasForeignKey(c => c.ProductId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.DeliveryCustomerAddress)
             .WithMany()
             .HasForeignKey(c => c.DeliveryCustomerAddressId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.BOM)
             .WithMany()
             .HasForeignKey(c => c.BOMId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.ProductPackaging)
             .WithMany()
             .HasForeignKey(c => c.ProductPackagingId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.EggGrader)
             .WithMany()
             .HasForeignKey(c => c.EggGraderId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Carrier)
             .WithMany()
             .HasForeignKey(c => c.CarrierId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Driver)
             .WithMany()
             .HasForeignKey(c => c.DriverId)
             .OnDelete(DeleteBehavior.NoAction);

        builder.HasOne(c => c.Vehicle)
             .WithMany()
             .HasForeignKey(c => c.VehicleId)
             .OnDelete(DeleteBehavior.NoAction);

        // The foreign key sits on Document, and for a one-to-one EF Core makes its index unique,
        // so two documents cannot point to the same production batch.
        builder.HasOne(c => c.ProductionBatch)
             .WithOne() // One-to-one relationship
             .HasForeignKey<Document>(c => c.ProductionBatchId)
             .OnDelete(DeleteBehavior.NoAction);

        // Leads with Date instead of DocumentTypeId, for queries that filter a date range first
        // and then narrow by type, series and number.
        builder.HasIndex(d => new { d.Date, d.DocumentTypeId, d.SeriesId, d.Number }, "IX_Documents_Active_Date_Type_Series_Number")
            .HasFilter(Active)
            .IncludeProperties(d => new { d.DocumentStatusId, d.CreatedAt, d.UpdatedAt });
    }
}
