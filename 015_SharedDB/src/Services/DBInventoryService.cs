/*
 * Forwards each stock query unchanged to the inventory repository and awaits its result, adding no
 * logic, caching or validation of its own. Filters, flags and includes pass through exactly as
 * received, so any defaulting or null handling beyond the parameter defaults happens in the
 * repository.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Stock reads for the hub: everything is computed by the inventory repository from the
/// document movements.
/// </summary>
public class DBInventoryService : IInventoryService
{
    private readonly IInventoryRepository _inventoryRepository;

    public DBInventoryService(IInventoryRepository inventoryRepository)
    {
        _inventoryRepository = inventoryRepository;
    }

    /// <summary>
    /// By default negative levels are included and quantities use the operational unit of measure;
    /// callers pass false to change either.
    /// </summary>
    public async Task<List<StockLevel>> GetStockLevelsAsync(InventoryFilter? filter = null, bool includeNegative = true, bool useOperationalUom = true)
        => await _inventoryRepository.GetStockLevelsAsync(filter, includeNegative, useOperationalUom);

    /// <summary>
    /// An optional product type id narrows the units returned from the given locations.
    /// </summary>
    public async Task<List<HandlingUnit>> GetHandlingUnitsInLocationsAsync(List<Guid> locationIds, Guid? productTypeId = null, string[]? includes = null)
        => await _inventoryRepository.GetHandlingUnitsInLocationsAsync(locationIds, productTypeId, includes);

    public async Task<List<StockMovement>> GetStockHistoryAsync(InventoryFilter? filter = null)
        => await _inventoryRepository.GetStockHistoryAsync(filter);

    public async Task<StockBalance> GetStockBalanceAsync(Guid productId)
        => await _inventoryRepository.GetStockBalanceAsync(productId);

    public async Task<List<ProductQuantity>> GetCurrentStockForProductsAndPackagingsAsync(InventoryFilter? filter = null)
        => await _inventoryRepository.GetCurrentStockForProductsAndPackagingsAsync(filter);

    /// <summary>
    /// Returns current quantities keyed by Guid, without the packaging split of the method above.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> GetCurrentStockForProductsAsync(InventoryFilter? filter = null)
        => await _inventoryRepository.GetCurrentStockForProductsAsync(filter);
}
