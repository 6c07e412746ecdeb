using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentCEDetailWindow : BackofficeWindow
{
    private readonly DocumentCEDetailVM _viewModel;
    private Task _referenceLookup = Task.CompletedTask;

    public DocumentCEDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentCEDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
        Closed += (_, _) => _viewModel.Dispose();
    }

    private void Reference_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        _viewModel.ReferenceDoubleClickCommand.Execute(null);
    }

    private async void Reference_LostFocus(object sender, RoutedEventArgs e)
    {
        await (_referenceLookup = _viewModel.OnReferenceLostFocus());
    }

    // A double-click on a line hands the view model that line's entity, the argument its command takes.
    private void Lines_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        if (DocumentLinesGrid.DoubleClickedLine(sender, e) is { } line)
            _viewModel.GridDoubleClickCommand.Execute(line.GetEntity());
    }

    // Enter on the last line ends it: the view model adds the next line once the reference typed on this one is looked up.
    private async void Lines_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (await DocumentLinesGrid.IsEndOfLineAsync(sender, e, () => _referenceLookup))
            _viewModel.OnEndOfLine();
    }
}
