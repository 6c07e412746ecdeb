/*
 * Loads the control's markup and adds no behaviour of its own.
 */
using System.Windows.Controls;

namespace Backoffice.UI.UserControls
{
    public partial class EntityDetailBar : UserControl
    {
        public EntityDetailBar()
        {
            InitializeComponent();
        }
    }
}
