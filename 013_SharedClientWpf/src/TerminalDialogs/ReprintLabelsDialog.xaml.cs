using Shared.Client.Wpf.ViewModels;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// What opens the reprint dialog needs of it (the dialog is made through a registered factory).
/// </summary>
public interface IReprintLabelsDialog
{
    bool? ShowDialog();
}

public partial class ReprintLabelsDialog : TerminalDialog, IReprintLabelsDialog
{
    public ReprintLabelsDialog(ReprintLabelsViewModel viewModel)
    {
        InitializeComponent();
        DataContext = viewModel;
        viewModel.RequestClose += result => DialogResult = result;
        Loaded += async (_, _) => await viewModel.EnsureInitializedAsync();
    }
}
