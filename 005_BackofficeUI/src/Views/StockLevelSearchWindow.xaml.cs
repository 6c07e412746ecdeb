/*
 * Dialog over a StockLevelSearchVM built with the given filter. Its close request sets Result to
 * the stock level handed back, or to null when not ok, and sets DialogResult to the same flag.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class StockLevelSearchWindow : BackofficeWindow
{
    private readonly StockLevelSearchVM _viewModel;

    public Shared.Common.ValueObjects.StockLevel? Result { get; private set; }

    public StockLevelSearchWindow(Shared.Common.Filters.InventoryFilter filter)
    {
        InitializeComponent();

        // ActivatorUtilities takes the view model's other constructor arguments from the service
        // provider and uses the filter as given.
        _viewModel = Microsoft.Extensions.DependencyInjection.ActivatorUtilities.CreateInstance<StockLevelSearchVM>(ServiceLocator.ServiceProvider, filter);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
