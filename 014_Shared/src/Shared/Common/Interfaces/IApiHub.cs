using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public partial interface IApiHub
{
    Task<List<DocumentLease>> DocumentLease_GetActiveAsync();
    Task<DocumentLease> DocumentLease_FindByDocumentIdAsync(Guid documentId);
    Task<DocumentLease> DocumentLease_AcquireAsync(Guid id, Guid terminalId, TimeSpan ttl);
}
