/*
 * Implements IDocumentLeaseStore as pass-throughs to the hub's DocumentLease methods and keeps no
 * lease state on the client. A caller acquires a lease for a document and terminal with a
 * time-to-live, renews or releases it by passing back the lease object it received, and
 * ForceAcquire takes the same arguments as Acquire. Null results come straight from the server.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentLeaseStore : IDocumentLeaseStore
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLeaseStore(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<DocumentLease>> GetActiveAsync()
        => await _apiClient.Hub.DocumentLease_GetActiveAsync();

    public async Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId)
        => await _apiClient.Hub.DocumentLease_FindByDocumentIdAsync(documentId);

    public async Task<DocumentLease?> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        => await _apiClient.Hub.DocumentLease_AcquireAsync(documentId, terminalId, ttl);

    public async Task<DocumentLease?> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
        => await _apiClient.Hub.DocumentLease_RenewAsync(documentLease, ttl);

    public async Task<bool> ReleaseAsync(DocumentLease documentLease)
        => await _apiClient.Hub.DocumentLease_ReleaseAsync(documentLease);

    public async Task<DocumentLease?> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl)
        => await _apiClient.Hub.DocumentLease_ForceAcquireAsync(documentId, terminalId, ttl);
}
