using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class VehicleSearchWindow : BackofficeWindow
{
    private readonly VehicleSearchVM _viewModel;

    public Shared.Common.Entities.Vehicle? Result { get; private set; }

    public VehicleSearchWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<VehicleSearchVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += (ok, result) =>
        {
            Result = ok ? result : default;
            DialogResult = ok;
        };
    }
}
