/*
 * Window that hosts the carrier list. The view model is resolved from the service locator rather
 * than created with new, then given this window and set as the data context.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class CarrierIndexWindow : BackofficeWindow
{
    private readonly CarrierIndexVM _viewModel;

    public CarrierIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<CarrierIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
