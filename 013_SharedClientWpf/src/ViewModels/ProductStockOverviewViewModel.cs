/*
 * Shows one row per product and location for the stock an inventory filter returns.
 * InitializeAsync fetches the stock levels, drops those without a product Id, groups the rest by
 * product Id and location Id, sums Quantity and Available per group, sorts by product name, and
 * then swaps the rows into Items on the UI thread. The Select and Cancel commands report the
 * outcome through RequestClose, which the hosting view must handle to close.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// The stock levels of one product in one location, added up.
/// </summary>
public class AggregatedStockLevel
{
    public required Product Product { get; init; }
    public Location? Location { get; init; }
    /// <summary>
    /// Product, Location and UOM come from the first stock level of the group.
    /// </summary>
    public UOM? UOM { get; init; }
    public decimal Quantity { get; init; }
    public decimal Available { get; init; }
    /// <summary>
    /// The individual stock levels that were summed into this row.
    /// </summary>
    public List<StockLevel> StockLevels { get; init; } = [];
}

/// <summary>
/// The filter's stock, one row per product and location; the row picked is handed back through
/// RequestClose.
/// </summary>
public partial class ProductStockOverviewViewModel : ViewModelBase
{
    private readonly IInventoryService _inventoryService;
    private readonly InventoryFilter _inventoryFilter;

    public event Action<bool, AggregatedStockLevel>? RequestClose;

    public ObservableCollection<AggregatedStockLevel> Items { get; } = [];

    /// <summary>
    /// Each change of SelectedItem makes SelectCommand re-check CanSelect, so the select button
    /// enables only while a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SelectCommand))]
    public partial AggregatedStockLevel? SelectedItem { get; set; }

    public ProductStockOverviewViewModel(InventoryFilter inventoryFilter)
    {
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _inventoryFilter = inventoryFilter;
    }

    protected override async Task InitializeAsync()
    {
        IsBusy = true;
        try
        {
            var stockLevels = await _inventoryService.GetStockLevelsAsync(_inventoryFilter);

            // Levels with a null location fall into one group per product. For example, product P
            // at location A with quantities 10 and 5 (available 8 and 5), plus P with no location
            // and quantity 2, give two rows: (P, A) with 15/13 and (P, none) with 2/2.
            var items = stockLevels
                .Where(sl => sl.Product?.Id != null)
                .GroupBy(sl => (ProductId: sl.Product.Id!.Value, LocationId: sl.Location?.Id))
                .Select(g => new AggregatedStockLevel
                {
                    Product = g.First().Product,
                    Location = g.First().Location,
                    UOM = g.First().UOM,
                    Quantity = g.Sum(sl => sl.Quantity),
                    Available = g.Sum(sl => sl.Available),
                    StockLevels = g.ToList()
                })
                .OrderBy(a => a.Product.Name)
                .ToList();

            // The collection is bound to the view, so it is cleared and refilled on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();
                foreach (var item in items)
                    Items.Add(item);
            });
        }
        finally
        {
            // IsBusy is cleared even when the service throws, and the exception still propagates.
            IsBusy = false;
        }
    }

    [RelayCommand(CanExecute = nameof(CanSelect))]
    private void Select() => RequestClose?.Invoke(true, SelectedItem!);

    private bool CanSelect() => SelectedItem != null;

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null!);
}
