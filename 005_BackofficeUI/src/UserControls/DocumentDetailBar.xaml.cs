/*
 * A user control that carries a per-instance collection of menu items, which the host fills and
 * the markup can display.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.UserControls
{
    public partial class DocumentDetailBar : UserControl
    {
        public ObservableCollection<MenuItem> MenuItems
        {
            get => (ObservableCollection<MenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }

        /// <summary>
        /// The default is null rather than a collection, because a metadata default would be one
        /// instance shared by every control.
        /// </summary>
        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register(
            nameof(MenuItems),
            typeof(ObservableCollection<MenuItem>),
            typeof(DocumentDetailBar),
            new PropertyMetadata(null));

        public DocumentDetailBar()
        {
            InitializeComponent();

            // Gives each instance its own empty list, so callers can add items without a null
            // check.
            if (MenuItems is null)
                MenuItems = new ObservableCollection<MenuItem>();
        }
    }
}
