namespace Shared.Common.Entities;

/// <summary>
/// Base of every stored entity: a Guid key (null until saved), the audit stamps the
/// TimestampsSaveChangesInterceptor sets, and the soft-delete flag.
/// </summary>
public abstract class BaseDbEntity : BaseEntity
{
    public Guid? Id { get; set; }
    public Guid? CreatedByUserId { get; set; }
    public Guid? UpdatedByUserId { get; set; }
    public DateTime CreatedAt { get; set; }
    public DateTime UpdatedAt { get; set; }
    public bool IsDeleted { get; set; }
}
