/*
 * Shows the production mass balance screen, with a new view model as its DataContext.
 */
using System.Windows.Controls;

using Backoffice.UI.ViewModels;

using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionMassBalanceWindow : BackofficeWindow
{
    public ProductionMassBalanceWindow()
    {
        InitializeComponent();
        DataContext = new ProductionMassBalanceViewModel();
    }
}
