using Shared.Client.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.Dialogs;

/// <summary>
/// NumericInputDialogViewModel's view. Result is the value confirmed; null when cancelled.
/// </summary>
public partial class NumericInputDialog : TerminalDialog
{
    public decimal? Result { get; private set; }

    public NumericInputDialog(NumericInputDialogViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += (confirmed, value) =>
        {
            Result = confirmed ? value : null;
            DialogResult = confirmed;
        };
    }
}
