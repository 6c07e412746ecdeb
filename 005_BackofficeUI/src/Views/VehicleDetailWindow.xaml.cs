using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class VehicleDetailWindow : BackofficeWindow
{
    private readonly VehicleDetailVM _viewModel;

    public VehicleDetailWindow(Shared.Common.Entities.Vehicle? vehicle = null)
    {
        InitializeComponent();

        _viewModel = new VehicleDetailVM(vehicle?.Id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
