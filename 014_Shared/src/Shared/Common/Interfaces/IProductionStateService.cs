/*
 * Read-only contract listing production states; includes defaults to null and includeDeleted to
 * false when callers omit them.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

public interface IProductionStateService
{
    Task<List<ProductionState>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
