/*
 * Configures how links between a document type and a document status are stored, and builds or
 * edits those link rows. SetupKeyAndIndex declares the key, the two many-to-one relationships and
 * the indexes. GetNewId fills a fresh mapping from its arguments and hands it to Update, which
 * assigns the id, stamps the timestamps and clears the deleted flag. Update changes only fields
 * whose arguments are non-null, so one method serves both creation and partial edits.
 */
using PolyType;
using Shared.Common.Contracts;
using System.Linq.Expressions;

namespace Shared.Common.Entities;

public partial class DocumentTypeDocumentStatusMapping : BaseEntity
{
    public static void SetupKeyAndIndex(EntityTypeBuilder<DocumentTypeDocumentStatusMapping> builder)
    {
        // Primary Key
        builder.HasKey(x => x.Id);

        // Relationship: DocumentTypeDocumentStatusMapping с DocumentType - Many-to-One
        builder
            .HasOne(x => x.DucumentType)
            .WithMany(dt => dt.StatusMappings)
            .HasForeignKey(x => x.DucumentTypeId)
            .OnDelete(DeleteBehavior.Cascade);

        // Indexes
        builder.HasIndex(x => x.DucumentTypeId);
        builder.HasIndex(x => x.IsFinal);

        // Unique constraint in combination with the type
        builder.HasIndex(x => new { x.DucumentTypeId, x.DocumentStatusId, x.IsDeleted }).IsUnique();

        // Restrict blocks deleting a document status while any mapping still points at it. The
        // cascade above does the opposite for types: it removes a type's mappings together with
        // the type.
        builder
            .HasOne(x => x.DocumentStatus)
            .WithMany(dt => dt.DocumentTypeDocumentStatusMappings)
            .HasForeignKey(x => x.DocumentStatusId)
            .OnDelete(DeleteBehavior.Restrict);
    }

    public static Guid GetNewId(
        TimeBasedId32 id,
        Guid documentTypeId,
        int sortOrder,
        bool? allowEdit,
        bool? final,
        bool? movesStockIn,
        bool? movesStockOut,
        bool? movesOutgoing,
        bool? movesIncoming,
        bool? canBeCancelled,
        bool? canBeSelected,
        Guid? createdByUserId,
        Guid? updatedByUserId
    )
    {
        // Every nullable flag falls back to false here. For example, final: null yields IsFinal ==
        // false instead of leaving the choice to Update, which would keep whatever the new object
        // already holds.
        var result = new DocumentTypeDocumentStatusMapping
        {
            DucumentTypeId = documentTypeId,
            SortOrder = sortOrder,
            AllowEdit = allowEdit ?? false,
            IsFinal = final ?? false,
            MovesStockIn = movesStockIn ?? false,
            MovesStockOut = movesStockOut ?? false,
            MovesOutgoing = movesOutgoing ?? false,
            MovesIncoming = movesIncoming ?? false,
            CanBeCanceled = canBeCancelled ?? false,
            CanBeSelected = canBeSelected ?? false,
            CreatedByUserId = createdByUserId,
            UpdatedByUserId = updatedByUserId
        };

        Update(result, newId: id);

        // Only the id is returned, and the built entity stays local to this method. Id has a value
        // at this point because Update assigned it from id.
        return result.Id!.Value;
    }

    public static DocumentTypeDocumentStatusMapping Update(
        DocumentTypeDocumentStatusMapping dest,
        Guid? newId = null,
        Guid? documentStatusId = null,
        bool? isFinal = null,
        bool? allowEdit = null,
        bool? movesStockOut = null,
        bool? movesStockIn = null,
        bool? movesOutgoing = null,
        bool? movesIncoming = null,
        bool? canBeCancelled = null,
        bool? canBeSelected = null,
        int? sortOrder = null,
        Guid? createdByUserId = null,
        Guid? updatedByUserId = null
    )
    {
        // Each line keeps the current value when its argument is null, so a caller cannot clear a
        // field through Update. Only null is skipped: passing false or 0 does overwrite.
        dest.Id = newId ?? dest.Id;
        dest.DocumentStatusId = documentStatusId ?? dest.DocumentStatusId;
        dest.IsFinal = isFinal ?? dest.IsFinal;
        dest.AllowEdit = allowEdit ?? dest.AllowEdit;
        dest.MovesStockOut = movesStockOut ?? dest.MovesStockOut;
        dest.MovesStockIn = movesStockIn ?? dest.MovesStockIn;
        dest.MovesOutgoing = movesOutgoing ?? dest.MovesOutgoing;
        dest.MovesIncoming = movesIncoming ?? dest.MovesIncoming;
        dest.CanBeCanceled = canBeCancelled ?? dest.CanBeCanceled;
        dest.CanBeSelected = canBeSelected ?? dest.CanBeSelected;
        dest.SortOrder = sortOrder ?? dest.SortOrder;
        dest.CreatedByUserId = createdByUserId ?? dest.CreatedByUserId;
        dest.UpdatedByUserId = updatedByUserId ?? dest.UpdatedByUserId;

        // CreatedAt is stamped only once. A row with a non-default CreatedAt keeps it, and so does
        // a row flagged as deleted. A fresh object with a default CreatedAt gets the current UTC
        // time.
        dest.CreatedAt = dest.IsDeleted || dest.CreatedAt != default ? dest.CreatedAt : DateTime.UtcNow;
        dest.UpdatedAt = DateTime.UtcNow;

        // Calling Update on a soft-deleted row revives it. The flag is reset only here, after the
        // CreatedAt line above has already read the old IsDeleted value.
        dest.IsDeleted = false;
        return dest;
    }
}
