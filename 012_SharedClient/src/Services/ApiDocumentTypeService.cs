/*
 * Implements IDocumentTypeService with two hub pass-throughs: a searchable, filterable list, and a
 * fetch of types changed since a given time. Defaults for omitted arguments are applied here
 * before sending, results come back unchanged, and no events are raised.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentTypeService : IDocumentTypeService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<DocumentType>> GetAllAsync(string? search = null, DocumentTypeFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetAllAsync(search, filter, includes, includeDeleted);
    }

    public async Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
