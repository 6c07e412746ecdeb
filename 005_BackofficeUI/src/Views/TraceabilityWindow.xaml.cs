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

    // The tree's selection is not bindable: hand it to the view model's SelectedRow.
    private void Items_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        _viewModel.SelectedRow = e.NewValue;
    }
}
