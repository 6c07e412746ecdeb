using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// What opens the open-shippings search needs of it (the dialog is made through a registered factory).
/// </summary>
public interface ISearchOpenShippingsDialog
{
    Document? Result { get; }

    bool? ShowDialog();
}

/// <summary>
/// SearchOpenShippingsDialogViewModel's view. Result is the document confirmed; null when cancelled.
/// </summary>
public partial class SearchOpenShippingsDialog : TerminalDialog, ISearchOpenShippingsDialog
{
    public Document? Result { get; private set; }

    public SearchOpenShippingsDialog(SearchOpenShippingsDialogViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (confirmed, document) =>
        {
            Result = confirmed ? document : null;
            DialogResult = confirmed;
        };
    }
}
