/*
 * The dialog is its own view model. It loads active products that match the search text from
 * IProductService and wraps each with a tick state. Every reload first copies the on-screen ticks
 * into _selectedIds and then rebuilds Items from that set, so ticks survive a change of search.
 * Confirm does the same copy and returns the set as Result, while Cancel sets DialogResult false
 * and leaves Result null.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

/// <summary>
/// Picks several active products; the ids passed in start selected. Result holds the ids chosen.
/// </summary>
[ObservableObject]
public partial class ProductMultiSelectWindow : BackofficeWindow
{
    private readonly IProductService _productService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Holds the ids ticked so far, including ones outside the current search results. It is a
    /// HashSet, so duplicates in the passed list collapse into one.
    /// </summary>
    private readonly HashSet<Guid> _selectedIds;

    public List<Guid>? Result { get; private set; }

    public ObservableCollection<SelectableItem<Product>> Items { get; } = new();

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public ProductMultiSelectWindow(List<Guid>? selectedProductIds = null)
    {
        InitializeComponent();
        DataContext = this;

        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _selectedIds = selectedProductIds is null ? new HashSet<Guid>() : new HashSet<Guid>(selectedProductIds);

        // The load is started without being awaited, so the constructor returns at once and Items
        // fills in when the query completes.
        _ = RefreshItemsAsync();
    }

    private async Task RefreshItemsAsync()
    {
        // Keep what is ticked on screen before reloading.
        foreach (var item in Items.Where(i => i.Item.Id.HasValue))
        {
            // Products without an id are skipped, because they can neither be tracked nor
            // returned.
            if (item.IsSelected) _selectedIds.Add(item.Item.Id!.Value);
            else _selectedIds.Remove(item.Item.Id!.Value);
        }

        var products = await _productService.GetAllAsync(SearchQuery, new ProductFilter { IsActive = true });

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Items.Clear();
            // For example, with ids {A, B} kept and a search returning B and C, B shows ticked and
            // C unticked, while A stays in the set.
            foreach (var product in products)
                Items.Add(new SelectableItem<Product>(product, product.Id.HasValue && _selectedIds.Contains(product.Id.Value)));
        });
    }

    [RelayCommand]
    private async Task Search() => await RefreshItemsAsync();

    [RelayCommand]
    private async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    private void Cancel()
    {
        DialogResult = false;
    }

    [RelayCommand]
    private void Confirm()
    {
        foreach (var item in Items.Where(i => i.Item.Id.HasValue))
        {
            if (item.IsSelected) _selectedIds.Add(item.Item.Id!.Value);
            else _selectedIds.Remove(item.Item.Id!.Value);
        }

        // Result holds every id in the set, in no set order, including ticked products that the
        // last search no longer shows.
        Result = _selectedIds.ToList();
        DialogResult = true;
    }
}
