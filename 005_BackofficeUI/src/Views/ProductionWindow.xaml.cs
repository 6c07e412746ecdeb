/*
 * Shows the production screen: its ProductionVM is resolved from the service locator, given this
 * window, and made the data context of the bindings.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class ProductionWindow : BackofficeWindow
{
    private readonly ProductionVM _viewModel;

    public ProductionWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<ProductionVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
