/*
 * Client-side inventory reader that forwards each stock query to the matching Inventory_ call on
 * the API client's Hub and returns the result unchanged. It holds no state besides the API client
 * and raises no events. Omitted filters are sent as null.
 */
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;

namespace Shared.Client.Services;

public class ApiInventoryService : IInventoryService
{
	private readonly IApiClient _apiClient;

	public ApiInventoryService(IApiClient apiClient)
	{
		_apiClient = apiClient;
	}

	public async Task<List<StockLevel>> GetStockLevelsAsync(
		InventoryFilter? filter = null, 
		bool includeNegative = true, 
		bool useOperationalUom = true)
	{
		// Both flags default to true when omitted, so a bare call includes negative stock levels
		// and asks for operational units of measure. Either flag reaches the hub exactly as given.
		return await _apiClient.Hub.Inventory_GetStockLevelsAsync(filter, includeNegative, useOperationalUom);
	}

	public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(
		List<Guid> locationIds,
		Guid? productTypeId = null,
		string[]? includes = null)
	{
		// The location list and optional product type go out in one hub call, with no local check
		// on an empty list.
		return await _apiClient.Hub.Inventory_GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);
	}

	public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
	{
		return await _apiClient.Hub.Inventory_GetStockHistoryAsync(filter);
	}

	public async Task<StockBalance?> GetStockBalanceAsync(Guid productId)
	{
		// A null result comes straight from the hub and is returned as null.
		return await _apiClient.Hub.Inventory_GetStockBalanceAsync(productId);
	}

	public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(
		InventoryFilter? filter = null)
	{
		return await _apiClient.Hub.Inventory_GetCurrentStockForProductsAsync(filter);
	}

	public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
	{
		return await _apiClient.Hub.Inventory_GetCurrentStockForProductsAndPackagingsAsync(filter);
	}
}
