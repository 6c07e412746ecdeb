/*
 * Implements IDocumentTypeDocumentStatusMappingService with pass-through hub calls: lookup by id,
 * the full list, the mappings of one document type, and those changed since a time. Each method
 * awaits the hub and returns its result unchanged, sending a null includes as null. Nothing is
 * cached and no events are raised, so every call is a server round trip.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentTypeDocumentStatusMappingService : IDocumentTypeDocumentStatusMappingService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeDocumentStatusMappingService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_FindByIdAsync(id, includes);
    }

    /// <summary>
    /// The includeDeleted flag defaults to false and is passed through for the server to apply.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(documentTypeId, includes);
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
