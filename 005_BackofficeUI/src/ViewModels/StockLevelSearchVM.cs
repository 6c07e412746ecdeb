/*
 * Backs a dialog for picking one stock level. The constructor starts loading the stock levels that
 * match the given filter into StockLevels without waiting for them, and a load failure is shown in
 * a message box. The view closes when RequestClose fires: with true and the chosen item on confirm
 * or double-click, or with false and null on cancel.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Ui;
using ThrottleDebounce;

namespace Backoffice.UI.ViewModels;

public sealed record StockItemGroup(
    string Label,
    List<StockLevel> Items,
    bool SortLast);

public partial class StockLevelSearchVM : ObservableObject
{
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly InventoryFilter _filter;
    
    public event Action<bool, StockLevel?>? RequestClose;

    public ObservableCollection<StockLevel> StockLevels { get; } = new();

    [ObservableProperty] private string _searchQuery = string.Empty;
    /// <summary>
    /// Changing the selection re-evaluates CanConfirm, which enables or disables ConfirmCommand.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private StockLevel? _selectedItem;

    public StockLevelSearchVM(
        IInventoryService inventoryService,
        ILocationService locationService,
        InventoryFilter filter)
    {
        _inventoryService  = inventoryService;
        _locationService = locationService;
        _filter   = filter;

        // The task is discarded, so the constructor returns before any data arrives; LoadDataAsync
        // catches its own exceptions, so none go unobserved.
        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        try
        {
            await RefreshStockLevels();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private async Task RefreshStockLevels()
    {
        var result = await _inventoryService.GetStockLevelsAsync(_filter);
        // Clears and refills the same collection instance instead of replacing it, so bindings to
        // StockLevels stay attached.
        StockLevels.Clear();
        foreach (var sl in result)
            StockLevels.Add(sl);
    }

    [RelayCommand]
    protected void GridDoubleClick(StockLevel selectedItem)
    {
        RequestClose?.Invoke(true, selectedItem);
    }

    [RelayCommand]
    protected void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    protected void Confirm()
    {
        // Repeats the CanConfirm check so that a null selection never reaches RequestClose.
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
    }

    protected bool CanConfirm() => SelectedItem is not null;
    
    public Window? Window { get; set; }
}
