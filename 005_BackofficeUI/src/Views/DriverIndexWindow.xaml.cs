/*
 * Resolves DriverIndexVM from the service locator, hands it this window and makes it the data
 * context once InitializeComponent has built the controls.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DriverIndexWindow : BackofficeWindow
{
    private readonly DriverIndexVM _viewModel;

    public DriverIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<DriverIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
