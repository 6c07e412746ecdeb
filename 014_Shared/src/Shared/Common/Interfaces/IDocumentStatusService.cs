/*
 * Read-only contract for document statuses: the full list, optionally including deleted ones, or
 * one status found by its code.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Document statuses.
/// </summary>
public interface IDocumentStatusService
{
    Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null);
}
