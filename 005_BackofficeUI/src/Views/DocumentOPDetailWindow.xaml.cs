using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentOPDetailWindow : BackofficeWindow
{
    private readonly DocumentOPDetailVM _viewModel;

    public DocumentOPDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentOPDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }

    private async void Reference_LostFocus(object sender, RoutedEventArgs e)
    {
        await _viewModel.OnReferenceLostFocus();
    }

    private async void ByproductReference_LostFocus(object sender, RoutedEventArgs e)
    {
        await _viewModel.OnByproductReferenceLostFocus();
    }
}
