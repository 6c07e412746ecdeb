using Backoffice.UI.ViewModels;
using Shared.Client.BackofficeWindows;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Shared.Client.Wpf.BackofficeWindows;

public partial class EggGraderDetailWindow : BackofficeWindow
{
    private readonly EggGraderDetailVM _viewModel;

    public EggGraderDetailWindow(Guid? eggGraderId = null)
    {
        InitializeComponent();

        _viewModel = new EggGraderDetailVM(eggGraderId);
        _viewModel.Window = this;
        DataContext = _viewModel;
        _viewModel.RequestClose += Close;
    }
}
