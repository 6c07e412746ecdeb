using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Allocations of the document lines (packaging, lot, handling unit).
/// </summary>
public interface IDocumentLineAllocationService
{
    Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null);
}
