/*
 * Creates a new EggGraderMassBalanceReconciliationViewModel directly, not through the service
 * locator, and binds it. No window reference is handed over and no close handler is attached.
 */
using Backoffice.UI.ViewModels;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;
using System.Windows;

namespace Backoffice.UI.Views;

public partial class EggGraderMassBalanceReconciliationWindow : BackofficeWindow
{
    private readonly EggGraderMassBalanceReconciliationViewModel _viewModel;

    public EggGraderMassBalanceReconciliationWindow()
    {
        InitializeComponent();

        _viewModel = new EggGraderMassBalanceReconciliationViewModel();
        DataContext = _viewModel;
    }
}
