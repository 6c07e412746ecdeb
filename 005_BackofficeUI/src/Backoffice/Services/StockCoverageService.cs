using Backoffice.Services.Contracts;
using Backoffice.UI.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Backoffice.Services;

/// <summary>
/// Stock coverage from the products' minimum stock per location (ProductLocationStockSettings) and the
/// stock levels on hand there. The category is the product type's name.
/// </summary>
public sealed class StockCoverageService(IInventoryService inventoryService, IProductService productService) : IStockCoverageService
{
    private static readonly string[] ProductIncludes =
    [
        nameof(Product.ProductLocationStockSettings),
        $"{nameof(Product.ProductLocationStockSettings)}.{nameof(ProductLocationStockSetting.Location)}",
        nameof(Product.UOM),
        nameof(Product.ProductType)
    ];

    public async Task<StockCoverageFilterOptions> GetFilterOptionsAsync(CancellationToken cancellationToken = default)
    {
        var products = await GetProductsAsync();
        cancellationToken.ThrowIfCancellationRequested();

        return new StockCoverageFilterOptions
        {
            Warehouses = products
                .SelectMany(p => p.ProductLocationStockSettings ?? [])
                .Where(s => s.Location?.Id != null)
                .GroupBy(s => s.Location!.Id!.Value)
                .Select(g => new StockCoverageWarehouseOption(g.Key, g.First().Location!.Name))
                .ToList(),
            Categories = products
                .Select(p => p.ProductType?.Name)
                .Where(name => !string.IsNullOrWhiteSpace(name))
                .Distinct()
                .Select(name => name!)
                .ToList()
        };
    }

    public async Task<IReadOnlyList<StockCoverageRowDto>> GetStockCoverageAsync(StockCoverageQuery query, CancellationToken cancellationToken = default)
    {
        var products = (await GetProductsAsync())
            .Where(p => query.ProductId is null || p.Id == query.ProductId)
            .Where(p => query.Category is null || p.ProductType?.Name == query.Category)
            .Where(p => query.SearchText is null
                        || p.Reference.Contains(query.SearchText, StringComparison.CurrentCultureIgnoreCase)
                        || p.Name.Contains(query.SearchText, StringComparison.CurrentCultureIgnoreCase))
            .ToList();
        cancellationToken.ThrowIfCancellationRequested();

        var productIds = products.Where(p => p.Id.HasValue).Select(p => p.Id!.Value).ToList();
        if (productIds.Count == 0)
            return [];

        var stockLevels = await inventoryService.GetStockLevelsAsync(new InventoryFilter { ProductIds = productIds });
        cancellationToken.ThrowIfCancellationRequested();

        var stockByProductLocation = stockLevels
            .Where(sl => sl.Product?.Id != null && sl.Location?.Id != null)
            .GroupBy(sl => (ProductId: sl.Product.Id!.Value, LocationId: sl.Location.Id!.Value))
            .ToDictionary(g => g.Key, g => (Quantity: g.Sum(x => x.Quantity), Available: g.Sum(x => x.Available)));

        var rows = products
            .SelectMany(product => (product.ProductLocationStockSettings ?? [])
                .Where(setting => setting.LocationId.HasValue && setting.MinimumStock > 0)
                .Where(setting => query.WarehouseId is null || setting.LocationId == query.WarehouseId)
                .Select(setting =>
                {
                    stockByProductLocation.TryGetValue((product.Id!.Value, setting.LocationId!.Value), out var stock);
                    return new StockCoverageRowDto
                    {
                        ProductId = product.Id!.Value,
                        ProductCode = product.Reference,
                        ProductName = product.Name,
                        Category = product.ProductType?.Name ?? string.Empty,
                        WarehouseId = setting.LocationId!.Value,
                        WarehouseName = setting.Location?.Name ?? string.Empty,
                        UomName = product.UOM?.Name ?? string.Empty,
                        OnHandQuantity = stock.Quantity,
                        // What is on hand but not available is held (reserved or blocked).
                        ReservedQuantity = Math.Max(0m, stock.Quantity - stock.Available),
                        MinimumQuantity = setting.MinimumStock
                    };
                }))
            .Where(row => !query.LowStockOnly || row.OnHandQuantity - row.ReservedQuantity < row.MinimumQuantity)
            .ToList();

        if (query.Status is not null)
            rows = rows.Where(row => new StockCoverageRowVM(row).Status == query.Status).ToList();

        return rows;
    }

    private Task<List<Product>> GetProductsAsync()
    {
        return productService.GetAllAsync(filter: new ProductFilter { IsActive = true, HasMinimumStock = true }, includes: ProductIncludes);
    }
}
