using LinqKit;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.DB.Interfaces;

namespace Shared.DB.Services;

public partial class DBProductService : DBBaseEntityService<Product, ProductFilter>, IProductService
{
    private async Task SaveProductLocationStockSettingsAsync(Product product, List<ProductLocationStockSetting> productLocationStockSettings)
    {
        var productId = product.Id!.Value;
        var records = await _productLocationStockSettingRepository.GetByAsync(x => x.ProductId, productId);
        var desiredByLocationId = productLocationStockSettings
            .Where(x => x.LocationId != null)
            .GroupBy(x => x.LocationId!.Value)
            .ToDictionary(x => x.Key, x => x.First());
        var currentByLocationId = records
            .Where(x => x.LocationId != null)
            .GroupBy(x => x.LocationId!.Value)
            .ToDictionary(x => x.Key!, x => x.First());

        var desiredLocationIds = desiredByLocationId.Keys.ToHashSet();
        var currentLocationIds = currentByLocationId.Keys.ToHashSet();

        var recordsToDelete = records
            .Where(x => x.LocationId == null || !desiredLocationIds.Contains(x.LocationId.Value))
            .ToList();
        var idsToInsert = desiredLocationIds.Where(id => !currentLocationIds.Contains(id)).ToList();
        var idsToUpdate = desiredLocationIds.Where(id => currentLocationIds.Contains(id)).ToList();

        foreach (var record in recordsToDelete)
            await _productLocationStockSettingRepository.DeleteAsync(record);
        foreach (var locationId in idsToInsert)
        {
            var desired = desiredByLocationId[locationId];
            var record = new ProductLocationStockSetting
            {
                ProductId = productId,
                LocationId = locationId,
                MinimumStock = desired.MinimumStock
            };
            await _productLocationStockSettingRepository.AddAsync(record);
        }
        foreach (var locationId in idsToUpdate)
        {
            var current = currentByLocationId[locationId];
            var desired = desiredByLocationId[locationId];
            if (current.MinimumStock != desired.MinimumStock)
            {
                current.MinimumStock = desired.MinimumStock;
                await _productLocationStockSettingRepository.UpdateAsync(current);
            }
        }
    }

    private async Task SaveProductPackagingLinesAsync(ProductPackaging productPackaging, List<ProductPackagingLine> recordsToSync)
    {
        var records = await _productPackagingLineRepository.GetByAsync(x => x.ProductPackagingId, productPackaging.Id!.Value);
        var recordsToInsert = recordsToSync.Where(x => x.Id == null).ToList();
        var recordsToUpdate = recordsToSync.Where(x => x.Id != null).ToList();
        var recordsToUpdateIds = recordsToUpdate
            .Where(x => x.Id != null)
            .Select(x => x.Id!.Value)
            .ToList();
        var recordsIdsToDelete = records
                .Where(x => !recordsToUpdateIds.Contains(x.Id!.Value))
                .ToList();

        foreach (var recordsIdsToDel in recordsIdsToDelete)
        {
            await _productPackagingLineRepository.DeleteAsync(recordsIdsToDel);
        }

        foreach (var recordsToIsert in recordsToInsert)
        {
            recordsToIsert.ProductPackagingId = productPackaging.Id;
            await SaveProductPackagingLineAsync(recordsToIsert);
        }

        foreach (var productPackagingLine in recordsToUpdate)
        {
            productPackagingLine.ProductPackagingId = productPackaging.Id;
            await SaveProductPackagingLineAsync(productPackagingLine);
        }

    }
}
