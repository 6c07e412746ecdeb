using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

/// <summary>
/// ProductionSupplyBatchConfirmationViewModel's screen: dirty and cracked quantities of a supply
/// batch.
/// </summary>
public partial class ProductionSupplyBatchConfirmationView : UserControl
{
    public ProductionSupplyBatchConfirmationView()
    {
        InitializeComponent();
    }
}
