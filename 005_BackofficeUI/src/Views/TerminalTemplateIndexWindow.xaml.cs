using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TerminalTemplateIndexWindow : BackofficeWindow
{
    private readonly TerminalTemplateIndexVM _viewModel;

    public TerminalTemplateIndexWindow()
    {
        InitializeComponent();

        _viewModel = ServiceLocator.GetRequiredService<TerminalTemplateIndexVM>();
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
