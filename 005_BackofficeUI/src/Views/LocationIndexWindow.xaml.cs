using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class LocationIndexWindow : BackofficeWindow
{
    private readonly LocationIndexVM _viewModel;

    public LocationIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<LocationIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }

    /// <summary>
    /// The tree's selection is read-only in WPF: it is handed to the view model as the selected row.
    /// </summary>
    private void Locations_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
    {
        _viewModel.SelectedItem = e.NewValue is null ? null : new Shared.Client.Wpf.Extensions.TreeGridElement(e.NewValue);
    }
}
