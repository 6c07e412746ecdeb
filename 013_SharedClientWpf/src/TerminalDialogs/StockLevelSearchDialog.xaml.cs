/*
 * Lists stock levels for a filter and returns the row the operator picks. The inventory query runs
 * once the window has loaded, and only levels with a positive Available value are shown. Picking
 * by button or double-click sets Result and closes with true. Picking with no row selected does
 * nothing.
 */
using System.Windows;
using System.Windows.Input;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Lists the available stock the filter finds and returns the one picked in Result (null when
/// cancelled).
/// </summary>
public partial class StockLevelSearchDialog : TerminalDialog
{
    private readonly InventoryFilter _inventoryFilter;
    /// <summary>
    /// This flag is passed straight to GetStockLevelsAsync. Whatever the service returns, the grid
    /// still shows only rows whose Available is above zero.
    /// </summary>
    private readonly bool _includeNegative;

    public StockLevel? Result { get; private set; }

    public StockLevelSearchDialog(InventoryFilter inventoryFilter, bool includeNegative)
    {
        InitializeComponent();

        _inventoryFilter = inventoryFilter;
        _includeNegative = includeNegative;

        Loaded += StockLevelSearchDialog_Loaded;
    }

    private async void StockLevelSearchDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Unhooking makes the query run once, even if Loaded is raised again.
        Loaded -= StockLevelSearchDialog_Loaded;

        try
        {
            var inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            var stockLevels = await inventoryService.GetStockLevelsAsync(_inventoryFilter, _includeNegative);
            // For example, rows with Available 0 or -2 are hidden, and a row with 0.5 is shown.
            StockLevelsGrid.ItemsSource = stockLevels.Where(sl => sl.Available > 0).ToList();
        }
        catch (Exception ex)
        {
            // The handler is async void, so errors are shown here and the grid stays empty.
            MessageBox.Show($"Erro: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void Select_Click(object sender, RoutedEventArgs e)
    {
        // With no selected row the click is ignored and the dialog stays open.
        if (StockLevelsGrid.SelectedItem is not StockLevel stockLevel) return;

        Result = stockLevel;
        DialogResult = true;
    }

    /// <summary>
    /// A double-click goes through the same selection check as the button.
    /// </summary>
    private void StockLevelsGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e) => Select_Click(sender, e);

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;
}
