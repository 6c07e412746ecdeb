/*
 * Binds the search dialog to its view model and maps the view model's close request to Result and
 * DialogResult.
 */
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// DocumentECSearchDialogViewModel's view. Result is the document confirmed; null when cancelled.
/// </summary>
public partial class DocumentECSearchDialog : TerminalDialog
{
    public Document? Result { get; private set; }

    public DocumentECSearchDialog(DocumentECSearchDialogViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (confirmed, document) =>
        {
            Result = confirmed ? document : null;
            // Setting DialogResult closes the window; Result is filled first so the caller can
            // read it after ShowDialog.
            DialogResult = confirmed;
        };
    }
}
