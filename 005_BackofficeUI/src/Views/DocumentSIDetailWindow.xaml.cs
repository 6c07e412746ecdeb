using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class DocumentSIDetailWindow : BackofficeWindow
{
    private readonly DocumentSIDetailVM _viewModel;
    private Task _referenceLookup = Task.CompletedTask;

    public DocumentSIDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new DocumentSIDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;

        // A DataGrid column is not in the visual tree, so its visibility follows the view model here.
        ProductPackagingColumn.Visibility = Visibility.Collapsed;
        _viewModel.PropertyChanged += (_, e) =>
        {
            if (e.PropertyName == nameof(DocumentSIDetailVM.IsProductPackaginColumnVisible))
                ProductPackagingColumn.Visibility = _viewModel.IsProductPackaginColumnVisible ? Visibility.Visible : Visibility.Collapsed;
        };
    }

    private void Reference_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        _viewModel.ReferenceDoubleClickCommand.Execute(null);
    }

    private async void Reference_LostFocus(object sender, RoutedEventArgs e)
    {
        await (_referenceLookup = _viewModel.OnReferenceLostFocus());
    }

    // Enter on the last line ends it: the view model adds the next line once the reference typed on this one is looked up.
    private async void Lines_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
        if (await DocumentLinesGrid.IsEndOfLineAsync(sender, e, () => _referenceLookup))
            await _viewModel.OnEndOfLine();
    }
}
