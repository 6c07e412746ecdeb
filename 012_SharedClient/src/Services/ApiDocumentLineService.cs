/*
 * Implements IDocumentLineService over the hub: lines are read per document and added or updated
 * one at a time, each call returning the hub's result unchanged. Unlike ApiDocumentService, it
 * raises no entity events, so line changes made here are not announced.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentLineService : IDocumentLineService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentLine_GetByDocumentIdAsync(documentId, includes);
    }

    public async Task<Guid> AddAsync(DocumentLine documentLine)
    {
        return await _apiClient.Hub.DocumentLine_AddAsync(documentLine);
    }

    public async Task<Guid> UpdateAsync(DocumentLine documentLine)
    {
        return await _apiClient.Hub.DocumentLine_UpdateAsync(documentLine);
    }
}
