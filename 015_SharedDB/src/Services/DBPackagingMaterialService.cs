/*
 * Works out which packaging materials, and how many of each, are needed to pack a quantity of a
 * product under its pack spec, and can also fill in the stock available at one location.
 * GetPackagingMaterialsAsync goes through the pack spec levels in LevelNumber order and passes
 * each level's required count on to the next level. GetPackagingMaterialStockAsync takes that list
 * and adds the inventory found for each material.
 */
using Data.Context.DbContexts;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;
using Shared.Events.Interfaces;

namespace Shared.DB.Services;

public class DBPackagingMaterialService : IPackagingMaterialService
{
    private readonly IInventoryRepository _inventoryRepository;
    private readonly IUOMService _uomService;

    public DBPackagingMaterialService(AppDbContext dbContext, IInventoryRepository inventoryRepository, IUOMService uomService)
    {
        _inventoryRepository = inventoryRepository;
        _uomService = uomService;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialsAsync(PackSpecProduct packSpecProduct, decimal quantity)
    {
        var packSpec = packSpecProduct.PackSpec;
        
        // Without a loaded pack spec nothing can be computed, so the method returns an empty list
        // and no error is raised.
        if (packSpec == null)
        {
            return new List<PackagingMaterialStockModel>();
        }
            
        var levels = packSpec.PackSpecLevels ?? new List<PackSpecLevel>();
            
        var orderedLevels = levels.OrderBy(m => m.LevelNumber);
        
        decimal previousLayerQuantity = default;
        
        var packagingMaterialsStock = new List<PackagingMaterialStockModel>();

        var baseUnit = await _uomService.GetSystemBaseUnitAsync(null);

        foreach (var level in orderedLevels)
        {
            // Only the first material of a level is used, and First throws when a level has no
            // materials.
            var levelMaterial = level.PackSpecMaterials.First();

            decimal requiredQuantity = default;

            if (level.LevelNumber == 1) // Najwyższa warstwa
            {
                decimal providedBaseAmount = levelMaterial.Quantity * levelMaterial.UOM.Factor;
                // Converts both the ordered amount and the level's capacity into base units and
                // rounds up. For example, 100 units at factor 1 packed into boxes of 10 at factor
                // 1 gives Ceiling(100 / 10) = 10.
                requiredQuantity = Math.Ceiling(quantity * packSpecProduct.TotalQuantityUOM.Factor / providedBaseAmount);
            }
            else if (level.LevelNumber == orderedLevels.Count()) // Najniższa warstwa
            {
                // The bottom level is a single unit. This branch matches only when LevelNumber
                // equals the level count, so a spec with one level takes the level 1 branch.
                requiredQuantity = 1;
            }
            else
            {
                // Middle levels multiply the count from the level above by this material's
                // quantity, so 10 times 5 gives 50.
                requiredQuantity = previousLayerQuantity * levelMaterial.Quantity;
            }
            
            var stockModel = new PackagingMaterialStockModel
            {
                Product = levelMaterial.Product,
                UOM = baseUnit,
                RequiredQuantity = requiredQuantity,
                AvailableQuantity = decimal.Zero
            };

            if (levelMaterial.QuantityPerLayer > 0)
            {
                if (levelMaterial.SeparatorProductId.HasValue)
                {
                    // Separators go between stacked units of the previous level, so 10 units at 4
                    // per layer gives Floor(9 / 4) = 2. On level 1 the previous count is zero, the
                    // result is negative, and no separator is added.
                    decimal separatorsQuantity = Math.Floor((previousLayerQuantity - 1) / levelMaterial.QuantityPerLayer);

                    if (separatorsQuantity > 0)
                    {
                        var stockModelSeparator = new PackagingMaterialStockModel
                        {
                            Product = levelMaterial.SeparatorProduct,
                            UOM = baseUnit,
                            RequiredQuantity = separatorsQuantity,
                            AvailableQuantity = decimal.Zero
                        };
                        
                        packagingMaterialsStock.Add(stockModelSeparator);
                    }
                }
            }
            
            packagingMaterialsStock.Add(stockModel);
            
            previousLayerQuantity = requiredQuantity;
        }

        return packagingMaterialsStock;
    }

    public async Task<List<PackagingMaterialStockModel>> GetPackagingMaterialStockAsync(
        PackSpecProduct packSpecProduct, 
        decimal quantity, 
        Guid locationId)
    {
        var packagingMaterials = await GetPackagingMaterialsAsync(packSpecProduct, quantity);

        foreach (var material in packagingMaterials)
        {
            // Inventory is queried once per material, one after another, for the given location
            // and that material's product. A product without an Id throws at Value.
            var stockLevels = await _inventoryRepository.GetStockLevelsAsync(
                new InventoryFilter
                {
                    LocationIds = [locationId],
                    ProductIds = [material.Product.Id!.Value]
                },
                true,
                true
            );

            // Results are filtered again to the exact product before Available is summed, and an
            // empty result sums to zero.
            var stockLevel = stockLevels
                .Where(sl => sl.Product.Id == material.Product.Id!.Value);
            
            var availableQuantity = stockLevel.Sum(sl => sl.Available);
            
            material.AvailableQuantity = availableQuantity;
        }

        return packagingMaterials;
    }
}
