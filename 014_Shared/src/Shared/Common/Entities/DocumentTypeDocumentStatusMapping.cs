namespace Shared.Common.Entities;

/// <summary>
/// Which statuses a document type may take, in which order, and what each status does to stock.
/// </summary>
public class DocumentTypeDocumentStatusMapping : BaseDbEntity
{
    public Guid? DocumentTypeId { get; set; }
    public Guid? DocumentStatusId { get; set; }
    public int SortOrder { get; set; }
    public bool IsFinal { get; set; }
    public bool AllowEdit { get; set; }
    public bool CanBeSelected { get; set; }
    public bool CanBeCanceled { get; set; }
    public bool MovesStockIn { get; set; }
    public bool MovesStockOut { get; set; }
    public bool MovesIncoming { get; set; }
    public bool MovesOutgoing { get; set; }

    public DocumentStatus? DocumentStatus { get; set; }

    /// <summary>
    /// The status a new document of the type starts in: the first of the type's statuses (SortOrder 1 in
    /// the seeded mappings of every type). Computed, not stored.
    /// </summary>
    public bool IsInitial => SortOrder == 1;
}
