/*
 * Hosts DocumentGRDetailVM for the document with the given id, or a new one when the id is null,
 * and forwards the lines grid's cell events to it. Each reference lookup task is kept so that
 * Enter on the last line waits for it before the view model ends the line.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentGRDetailWindow : BackofficeWindow
{
    private readonly DocumentGRDetailVM _viewModel;
    /// <summary>
    /// Starts completed so Enter works before any reference cell has lost focus.
    /// </summary>
    private Task _referenceLookup = Task.CompletedTask;

    public DocumentGRDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentGRDetailVM(id);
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
        // The task is stored before it is awaited, so a key press arriving meanwhile waits on this
        // lookup.
        await (_referenceLookup = _viewModel.OnReferenceLostFocus());
    }

    private void Quantity_LostFocus(object sender, RoutedEventArgs e)
    {
        // The quantity is pushed into the bound line before the command reads it.
        DocumentLinesGrid.CommitCell(sender);
        _viewModel.QuantityLostFocusCommand.Execute(null);
    }

    // Enter on the last line ends it: the view model adds the next line once the reference typed on this one is looked up.
    private async void Lines_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (await DocumentLinesGrid.IsEndOfLineAsync(sender, e, () => _referenceLookup))
            await _viewModel.OnEndOfLine();
    }
}
