/*
 * Shows a product stock overview as a terminal dialog: the view model supplies the data,
 * initializes once the dialog loads, and closes it by raising a request that carries the chosen
 * stock level.
 */
using System.Windows;
using System.Windows.Controls;
using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Terminal dialog component for product stock overview view
/// </summary>
public partial class ProductStockOverviewDialog : TerminalDialog
{
    public AggregatedStockLevel? Result { get; set; } = null;

    public ProductStockOverviewDialog(ProductStockOverviewViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += ViewModel_RequestClose;
        Loaded += async (_, _) => await viewModel.EnsureInitializedAsync();
    }

    private void ViewModel_RequestClose(bool hasResult, AggregatedStockLevel result)
    {
        Result = result;
        // Result is assigned first so that code reading it once the dialog closes sees the passed
        // value.
        DialogResult = hasResult;
    }
}
