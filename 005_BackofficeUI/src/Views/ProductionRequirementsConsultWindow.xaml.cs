/*
 * Shows the production requirements consult screen, with a new view model as its DataContext.
 */
using Backoffice.UI.ViewModels;

using Shared.Wpf.Components;

namespace Backoffice.UI.Views;

public partial class ProductionRequirementsConsultWindow : BackofficeWindow
{
    public ProductionRequirementsConsultWindow()
    {
        InitializeComponent();
        DataContext = new ProductionRequirementsConsultVM();
    }
}
