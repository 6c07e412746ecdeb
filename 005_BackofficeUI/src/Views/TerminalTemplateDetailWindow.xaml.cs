using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class TerminalTemplateDetailWindow : BackofficeWindow
{
    private readonly TerminalTemplateDetailVM _viewModel;

    public TerminalTemplateDetailWindow(Guid? id = null)
    {
        InitializeComponent();

        _viewModel = new TerminalTemplateDetailVM(id);
        _viewModel.Window = this;
        DataContext = _viewModel;
    }
}
