/*
 * Read-only contract offering one listing of production run statuses.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface IProductionRunStatusService
{
    Task<List<ProductionRunStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
