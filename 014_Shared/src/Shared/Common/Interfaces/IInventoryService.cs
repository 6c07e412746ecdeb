/*
 * Declares asynchronous stock queries: stock levels, handling units in given locations, movement
 * history, the balance of one product, and current stock per product. Most of these are narrowed
 * by an optional InventoryFilter.
 */
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Common.Interfaces;

public interface IInventoryService
{
	/// <summary>
	/// Both includeNegative and useOperationalUom default to true, so callers must pass false
	/// explicitly to change either option.
	/// </summary>
	Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true);

	Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null);

	Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null);

	Task<StockBalance> GetStockBalanceAsync(Guid productId);

	Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null);

	/// <summary>
	/// Returns a dictionary from product Guid to a decimal quantity instead of a list of records.
	/// </summary>
	Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null);
}
