/*
 * Read-only contract for the rows that link document types to document statuses. They can be read
 * by id, all together, for one document type, or as those changed since a given time.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Which statuses each document type uses, and what each status does to stock.
/// </summary>
public interface IDocumentTypeDocumentStatusMappingService
{
    Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null);
    Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null);
    /// <summary>
    /// Passing includeDeleted also returns deleted mappings changed since the given time.
    /// </summary>
    Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
}
