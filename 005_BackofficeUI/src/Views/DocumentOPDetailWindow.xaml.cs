using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentOPDetailWindow : BackofficeWindow
{
    private readonly DocumentOPDetailVM _viewModel;
    private Task _referenceLookup = Task.CompletedTask;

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
        await (_referenceLookup = _viewModel.OnReferenceLostFocus());
    }

    // Enter on the last component line ends it: the view model adds the next one once the reference typed on this one is looked up.
    private async void Lines_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (await DocumentLinesGrid.IsEndOfLineAsync(sender, e, () => _referenceLookup))
            await _viewModel.OnEndOfLine();
    }

    private async void ByproductReference_LostFocus(object sender, RoutedEventArgs e)
    {
        await _viewModel.OnByproductReferenceLostFocus();
    }
}
