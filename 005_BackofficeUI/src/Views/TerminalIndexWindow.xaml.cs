using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TerminalIndexWindow : BackofficeWindow
{
    private readonly TerminalIndexVM _viewModel;

    public TerminalIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<TerminalIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
