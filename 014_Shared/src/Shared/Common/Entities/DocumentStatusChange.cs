/*
 * One status change of a document: the old and new status ids, the time it happened and the user
 * who made it. Only the two statuses have navigation properties.
 */
namespace Shared.Common.Entities;

public class DocumentStatusChange : BaseDbEntity
{
    public Guid? DocumentId { get; set; }
    public Guid? OldDocumentStatusId { get; set; }
    public Guid? NewDocumentStatusId { get; set; }
    public DateTime ChangedAt { get; set; }
    public Guid? ChangedByUserId { get; set; }

    public DocumentStatus? OldDocumentStatus { get; set; }
    public DocumentStatus? NewDocumentStatus { get; set; }
}
