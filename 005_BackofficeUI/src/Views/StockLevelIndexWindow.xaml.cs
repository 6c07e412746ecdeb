/*
 * Shows the stock level index screen over a StockLevelIndexVM resolved from the service locator;
 * the view model gets this window and becomes its data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class StockLevelIndexWindow : BackofficeWindow
{
    private readonly StockLevelIndexVM _viewModel;

    public StockLevelIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<StockLevelIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
