using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

/// <summary>
/// ProductionRunViewModel's screen: products, supplies with their batches, replenishments and
/// consumables.
/// </summary>
public partial class ProductionRunView : UserControl
{
    public ProductionRunView()
    {
        InitializeComponent();
    }
}
