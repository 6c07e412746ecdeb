using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

/// <summary>
/// ProductionRequirementsOverviewViewModel's screen: what is to be produced per delivery date.
/// </summary>
public partial class ProductionRequirementsOverviewView : UserControl
{
    public ProductionRequirementsOverviewView()
    {
        InitializeComponent();
    }
}
