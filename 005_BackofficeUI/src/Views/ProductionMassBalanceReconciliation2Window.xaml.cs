/*
 * Builds the window's XAML and binds a view model created directly with new, not resolved from the
 * service locator.
 */
using Backoffice.UI.ViewModels;
using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionMassBalanceReconciliation2Window : BackofficeWindow
{
    public ProductionMassBalanceReconciliation2Window()
    {
        InitializeComponent();
        DataContext = new ProductionMassBalanceReconciliation2VM();
    }
}
