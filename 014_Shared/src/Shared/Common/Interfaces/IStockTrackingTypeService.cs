/*
 * Read-only contract that finds a stock tracking type by id or lists all of them, with optional
 * includes.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Common;

namespace Shared.Common.Interfaces;

public interface IStockTrackingTypeService
{
    Task<StockTrackingType> FindByIdAsync(Guid id, string[] includes = null);
    Task<List<StockTrackingType>> GetAllAsync(string[] includes = null, bool includeDeleted = false);
}
