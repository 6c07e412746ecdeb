using System.Windows.Controls;

namespace Shared.Client.Wpf.Views;

/// <summary>
/// QuickMovementViewModel's screen: scanned handling units and the destination they move to.
/// </summary>
public partial class QuickMovementView : UserControl
{
    public QuickMovementView()
    {
        InitializeComponent();
    }
}
