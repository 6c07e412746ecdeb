using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TerminalDetailWindow : BackofficeWindow
{
    private readonly TerminalDetailVM _viewModel;

    public TerminalDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new TerminalDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
        // The view model's first load (lists and the terminal) runs once the window is shown.
        Loaded += async (_, _) => await _viewModel.EnsureInitializedAsync();
    }
}
