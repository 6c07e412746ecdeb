/*
 * Read-only contract that lists production run supply statuses, with an optional includeDeleted
 * flag.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

public interface IProductionRunSupplyStatusService
{
    Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
