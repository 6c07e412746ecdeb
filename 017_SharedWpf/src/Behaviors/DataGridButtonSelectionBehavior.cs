using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;

namespace Shared.Wpf.Behaviors;

/// <summary>
/// Provides attached properties that enable automatic row selection when clicking a button inside a DataGrid.
/// </summary>
public static class DataGridButtonSelectionBehavior
{
    /// <summary>
    /// Identifies the Enabled attached dependency property, representing whether button selection behavior is enabled for a specified dependency object.
    /// </summary>
    public static readonly DependencyProperty EnabledProperty =
        DependencyProperty.RegisterAttached(
            "Enabled",
            typeof(bool),
            typeof(DataGridButtonSelectionBehavior),
            new PropertyMetadata(false, OnEnabledChanged));

    /// <summary>
    /// Gets the value indicating whether the button selection behavior is enabled for a dependency object.
    /// </summary>
    /// <param name="obj">The dependency object to query. Cannot be null.</param>
    /// <returns>True if button selection behavior is enabled for the specified object; otherwise, false.</returns>
    public static bool GetEnabled(DependencyObject obj)
    {
        return (bool)obj.GetValue(EnabledProperty);
    }

    /// <summary>
    /// Sets a value indicating whether button selection behavior is enabled for the specified dependency object.
    /// </summary>
    /// <param name="obj">The dependency object to configure for button selection behavior. Cannot be null.</param>
    /// <param name="value">True to enable button selection behavior; false to disable it.</param>
    public static void SetEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(EnabledProperty, value);
    }

    private static void OnEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid dataGrid)
        {
            return;
        }

        if ((bool)e.NewValue)
        {
            dataGrid.AddHandler(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown), handledEventsToo: true);
        }
        else
        {
            dataGrid.RemoveHandler(UIElement.PreviewMouseLeftButtonDownEvent, new MouseButtonEventHandler(OnPreviewMouseLeftButtonDown));
        }
    }

    private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not DataGrid dataGrid)
        {
            return;
        }

        if (e.OriginalSource is not DependencyObject source)
        {
            return;
        }

        ButtonBase? button = FindAncestor<ButtonBase>(source);
        if (button == null)
        {
            return;
        }

        DataGridRow? row = FindAncestor<DataGridRow>(source);
        if (row == null)
        {
            return;
        }

        row.IsSelected = true;
        dataGrid.SelectedItem = row.Item;
        dataGrid.CurrentItem = row.Item;

        DataGridCell? cell = FindAncestor<DataGridCell>(source);
        if (cell != null)
        {
            dataGrid.CurrentCell = new DataGridCellInfo(row.Item, cell.Column);
        }

        if (!button.IsKeyboardFocusWithin)
        {
            button.Focus();
        }
    }

    private static T? FindAncestor<T>(DependencyObject? current) where T : DependencyObject
    {
        while (current != null)
        {
            if (current is T result)
            {
                return result;
            }

            current = VisualTreeHelper.GetParent(current);
        }

        return null;
    }
}
