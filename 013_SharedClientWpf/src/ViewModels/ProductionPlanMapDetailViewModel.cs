/*
 * Shows the stock levels of one product, limited to the given packagings when any are given.
 * InitializeAsync builds the inventory filter, keeps only levels with a non-zero quantity, and
 * refills StockLevels on the UI thread. Close only raises RequestClose, which the hosting view
 * must handle.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// The stock of one product in the requirement's packagings (all of the product's stock when no
/// packaging is given).
/// </summary>
public partial class ProductionPlanMapDetailViewModel : ViewModelBase
{
    private readonly IInventoryService _inventoryService;
    private readonly Guid _productId;
    private readonly List<Guid> _productPackagingIds;

    public event Action? RequestClose;

    public ObservableCollection<StockLevel> StockLevels { get; } = [];

    public ProductionPlanMapDetailViewModel(Guid productId, List<Guid> productPackagingIds)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _productId = productId;
        // A null list is treated as empty, so the filter below sends no packaging restriction.
        _productPackagingIds = productPackagingIds ?? [];
    }

    protected override async Task InitializeAsync()
    {
        IsBusy = true;
        try
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
            {
                ProductIds = [_productId],
                ProductPackagingIds = _productPackagingIds.Count > 0 ? _productPackagingIds : null
            });

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                StockLevels.Clear();
                // Only zero quantities are dropped. Negative quantities stay; for example, -3 is
                // listed and 0 is not.
                foreach (var stockLevel in stockLevels.Where(sl => sl.Quantity != 0))
                    StockLevels.Add(stockLevel);
            });
        }
        finally
        {
            // IsBusy is cleared even when the query fails, and the exception still propagates.
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void Close() => RequestClose?.Invoke();
}
