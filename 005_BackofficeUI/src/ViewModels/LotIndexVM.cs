/*
 * Lists lots filtered by an optional product and by lot code search text, and opens a detail
 * window for the selected lot. Picking or clearing the product and editing the code each start a
 * new query through the generated change hooks. Because queries can overlap, each one takes a
 * version number and drops its results if a newer query began while it was waiting. The product
 * comes from a modal search window, and a cancelled search leaves the filter unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class LotIndexVM : ObservableObject
{
    public Window? Window { get; set; }
    private readonly ILotService _lotService;
    /// <summary>
    /// Counter for the newest query; used to drop results from queries that have been superseded.
    /// </summary>
    private int _refreshVersion;
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ViewCommand))]
    private Lot? _selectedItem;

    [ObservableProperty] private Product? _selectedProduct;

    [ObservableProperty] private string _lotCode = string.Empty;
    public ObservableCollection<Lot> Lots { get; } = [];

    public LotIndexVM(ILotService lotService)
    {
        _lotService = lotService;

        #pragma warning disable CS4014
        InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        await RefreshLots();
    }

    private async Task RefreshLots()
    {
        // Example: query 1 starts (version 1), then a code edit starts query 2 (version 2); when
        // query 1 returns, 1 != 2, so its results are discarded.
        var version = ++_refreshVersion;
        // Filters by the selected product's Id (null when none is chosen) and the code text, and
        // includes each lot's Product.
        var lots = await _lotService.GetAllAsync(null, new LotFilter
        {
            ProductId = SelectedProduct?.Id,
            CodeSearch = LotCode
        }, [nameof(Lot.Product)]);

        // Only the newest query may replace the list.
        if (version != _refreshVersion) return;

        Lots.Clear();

        foreach (var lot in lots)
        {
            Lots.Add(lot);
        }
    }

    private Product? ShowProductSearchWindow()
    {
        var window = new ProductSearchWindow {Owner = Window};
        var dialogResult = window.ShowDialog();
        // Returns a product only when the dialog ends with true and has a result; cancelling
        // returns null.
        if (dialogResult == true && window.Result != null)
        {
            return window.Result;
        }
        return null;
    }

    [RelayCommand]
    private void ProductSearch()
    {
        var product = ShowProductSearchWindow();
        // A cancelled search keeps the current product filter.
        if(product == null) return;
        // Setting the product starts a new query through OnSelectedProductChanged.
        SelectedProduct = product;
    }

    [RelayCommand]
    private void ProductClear()
    {
        // Clearing the product also starts a new query, now with a null product id.
        SelectedProduct = null;
    }

    [RelayCommand]
    private void GridDoubleClick()
    {
        if (SelectedItem == null) return;
        View();
    }

    [RelayCommand(CanExecute = nameof(CanView))]
    private void View()
    {
        if (SelectedItem == null) return;

        // The detail window gets the selected Lot entity.
        var detailWindow = new LotDetailWindow(SelectedItem)
        {
            Owner = this.Window
        };
        detailWindow.ShowDialog();
    }

    private bool CanView() => SelectedItem != null;

    /// <summary>
    /// async void hook generated for the property; the query runs without the setter waiting for
    /// it.
    /// </summary>
    async partial void OnSelectedProductChanged(Product? oldValue, Product? newValue)
    {
        await RefreshLots();
    }

    /// <summary>
    /// Each change of LotCode starts its own query, and only the newest one updates the list.
    /// </summary>
    async partial void OnLotCodeChanged(string? oldValue, string? newValue)
    {
        await RefreshLots();
    }
}
