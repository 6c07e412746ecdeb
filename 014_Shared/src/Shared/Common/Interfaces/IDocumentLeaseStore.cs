using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Leases that give one terminal at a time the right to edit a document.
/// </summary>
public interface IDocumentLeaseStore
{
    Task<List<DocumentLease>> GetActiveAsync();
    Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId);
    Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
    Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl);
    Task<bool> ReleaseAsync(DocumentLease documentLease);
    Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
}
