using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentStatusService : IDocumentStatusService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentStatusService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentStatus_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The hub has no lookup by code: the statuses are few, so the list is fetched and searched here.
    /// </summary>
    public async Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null)
    {
        var documentStatuses = await _apiClient.Hub.DocumentStatus_GetAllAsync(includes, false);
        return documentStatuses.FirstOrDefault(ds => ds.Code == code);
    }
}
