/*
 * Shows the stock levels of a single lot in a dialog. The constructor takes the lot, resolves the
 * inventory service and starts loading without waiting. The load asks for the stock levels of the
 * lot's product whose lot code matches. A load failure shows a message box, and StockLevels then
 * keeps its empty list. The Close command only raises RequestClose and leaves closing the window
 * to its subscriber.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;

namespace Backoffice.UI.ViewModels;

public partial class LotDetailVM : ObservableObject
{
    public Window? Window { get; set; }
    private readonly Lot _lot;
    [ObservableProperty] private string _name = "";
    [ObservableProperty] private List<StockLevel> _stockLevels = new();
    private readonly IInventoryService _inventoryService;

    /// <summary>
    /// Raised by the Close command; whoever subscribes is responsible for closing the window.
    /// </summary>
    public event Action? RequestClose;

    public LotDetailVM(Lot lot)
    {
        _lot = lot;
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        // Not awaited, so StockLevels is filled after the constructor returns.
        InitializeAsync().ConfigureAwait(false);
    }

    private async Task InitializeAsync()
    {
        // _lot.ProductId must be set: .Value on a null ProductId throws before the try block is
        // reached.
        var inventoryItemFilter = new InventoryFilter
        {
            ProductIds= [_lot.ProductId!.Value],
            LotCodeSearch = _lot.Code
        };
        try
        {
            // The whole list is replaced, so the generated setter raises the change notification
            // for the binding.
            StockLevels = await _inventoryService.GetStockLevelsAsync(inventoryItemFilter);
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    [RelayCommand]
    private void Close()
    {
        RequestClose?.Invoke();
    }
}
