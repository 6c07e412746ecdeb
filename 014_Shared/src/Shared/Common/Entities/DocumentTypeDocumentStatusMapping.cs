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
}
