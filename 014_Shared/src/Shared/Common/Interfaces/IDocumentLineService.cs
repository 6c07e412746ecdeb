/*
 * Contract for document lines. It reads every line of one document, with optional includes, and
 * adds or updates one line at a time, each write returning a Guid. No delete is declared.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Lines of the documents.
/// </summary>
public interface IDocumentLineService
{
    Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null);
    Task<Guid> AddAsync(DocumentLine documentLine);
    Task<Guid> UpdateAsync(DocumentLine documentLine);
}
