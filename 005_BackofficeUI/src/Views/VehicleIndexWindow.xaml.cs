using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class VehicleIndexWindow : BackofficeWindow
{
    private readonly VehicleIndexVM _viewModel;

    public VehicleIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<VehicleIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
