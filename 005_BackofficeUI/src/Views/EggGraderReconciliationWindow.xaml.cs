/*
 * Creates a new EggGraderReconciliationViewModel directly rather than through the service locator
 * and binds it. It attaches no window reference and no close handler.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggGraderReconciliationWindow : BackofficeWindow
{
    private readonly EggGraderReconciliationViewModel _viewModel;

    public EggGraderReconciliationWindow()
    {
        InitializeComponent();

        _viewModel = new EggGraderReconciliationViewModel();
        DataContext = _viewModel;
    }
}
