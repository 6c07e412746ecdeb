using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TraceabilityWindow : BackofficeWindow
{
    private readonly TraceabilityVM _viewModel;

    public TraceabilityWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<TraceabilityVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
