/*
 * Binds the dialog to its view model and turns the view model's close request into the dialog's
 * outcome.
 */
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// DocumentECFulfillmentViewModel's view. Result is the document confirmed; null when cancelled.
/// </summary>
public partial class DocumentECFulfillmentDialog : TerminalDialog
{
    public Document? Result { get; private set; }

    public DocumentECFulfillmentDialog(DocumentECFulfillmentViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (confirmed, document) =>
        {
            Result = confirmed ? document : null;
            // Result is set before DialogResult, which closes the window, so Result is ready when
            // ShowDialog returns.
            DialogResult = confirmed;
        };
    }
}
