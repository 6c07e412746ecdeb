using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentCEDetailWindow : BackofficeWindow
{
    private readonly DocumentCEDetailVM _viewModel;

    public DocumentCEDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentCEDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }

    private void Reference_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        _viewModel.ReferenceDoubleClickCommand.Execute(null);
    }

    private async void Reference_LostFocus(object sender, RoutedEventArgs e)
    {
        await _viewModel.OnReferenceLostFocus();
    }

    // Enter on the last line ends it: the view model adds the next line.
    private void Lines_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (DocumentLinesGrid.IsEndOfLine(sender, e))
            e.Handled = _viewModel.OnEndOfLine();
    }
}
