/*
 * A list view user control with a view-mode flag, a slot for filter content and its own menu
 * items. It replaces the data grid's built-in sorting: column header clicks are forwarded to a
 * SortCommand found by reflection on the DataContext. The command receives the column key and the
 * new direction, so the data source does the sorting.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.UserControls
{
    public partial class EntityIndexControl : UserControl
    {
        public bool ViewMode
        {
            get => (bool)GetValue(ViewModeProperty);
            set => SetValue(ViewModeProperty, value);
        }

        public object? FilterContent
        {
            get => GetValue(FilterContentProperty);
            set => SetValue(FilterContentProperty, value);
        }

        public ObservableCollection<MenuItem> MenuItems
        {
            get => (ObservableCollection<MenuItem>)GetValue(MenuItemsProperty);
            set => SetValue(MenuItemsProperty, value);
        }

        public static readonly DependencyProperty ViewModeProperty = DependencyProperty.Register(
            nameof(ViewMode),
            typeof(bool),
            typeof(EntityIndexControl),
            new PropertyMetadata(false));

        public static readonly DependencyProperty FilterContentProperty = DependencyProperty.Register(
            nameof(FilterContent),
            typeof(object),
            typeof(EntityIndexControl),
            new PropertyMetadata(null));

        public static readonly DependencyProperty MenuItemsProperty = DependencyProperty.Register(
            nameof(MenuItems),
            typeof(ObservableCollection<MenuItem>),
            typeof(EntityIndexControl),
            new PropertyMetadata(null));

        /// <summary>
        /// The same per-instance collection setup as the other bars: the null default is replaced
        /// with a fresh list that is not shared.
        /// </summary>
        public EntityIndexControl()
        {
            InitializeComponent();

            if (MenuItems is null)
                MenuItems = new ObservableCollection<MenuItem>();
        }

        private void dataGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Marking the event handled stops the DataGrid from sorting its own items view. This
            // happens even when no SortCommand is found, so the click then does nothing.
            e.Handled = true;

            if (DataContext is null) return;
            var type = DataContext.GetType();
            // Looks up the property by name at run time, so any DataContext type with a public
            // SortCommand property holding an ICommand works.
            var prop = type.GetProperty("SortCommand");
            if (prop is null) return;
            var value = prop.GetValue(DataContext);
            if (value is not System.Windows.Input.ICommand sortCommand) return;

            var key = e.Column.SortMemberPath;
            // The direction toggles from the column's current state. An unsorted (null) or
            // Descending column becomes Ascending, and an Ascending one becomes Descending.
            var direction = e.Column.SortDirection == System.ComponentModel.ListSortDirection.Ascending ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending;
            // The column's arrow is updated before the command runs, whether or not CanExecute
            // later allows it.
            e.Column.SortDirection = direction;

            // The parameter is a value tuple (string SortMemberPath, ListSortDirection), which the
            // command must accept in that shape.
            var parameter = (key, direction);

            try
            {
                if (sortCommand.CanExecute(parameter))
                    sortCommand.Execute(parameter);
            }
            catch
            {
                // swallow to avoid crashing UI if command fails
            }
        }
    }
}
