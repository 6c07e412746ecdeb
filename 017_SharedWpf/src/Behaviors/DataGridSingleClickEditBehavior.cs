/*
 * Attaching IsEnabled to a DataGrid makes a single left click on an editable cell make that cell
 * current and selected. The click then either focuses an editor control already under the pointer,
 * flips the value of a checkbox-column cell, or starts editing and focuses the first editor inside
 * the cell. The deferred steps are posted through the dispatcher at Input priority so that they
 * run after BeginEdit has built the editing content. Parent lookups mix visual and logical trees
 * so that clicks on non-visual content elements still reach their cell.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Shared.Wpf.Behaviors;

/// <summary>
/// Provides an attached behavior that switches a WPF DataGrid to single-click editing.
/// </summary>
public static class DataGridSingleClickEditBehavior
{
    /// <summary>
    /// Identifies the IsEnabled attached dependency property, which can be configured on a WPF element to enable or disable functionality. 
    /// </summary>
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached(
            "IsEnabled",
            typeof(bool),
            typeof(DataGridSingleClickEditBehavior),
            new PropertyMetadata(false, OnIsEnabledChanged));

    /// <summary>
    /// Sets the value indicating whether the specified UI element is enabled or disabled.
    /// </summary>
    /// <param name="element">The UI element whose enabled state is to be set. Cannot be null.</param>
    /// <param name="value">true to enable the element; false to disable it.</param>
    public static void SetIsEnabled(DependencyObject element, bool value)
    {
        element.SetValue(IsEnabledProperty, value);
    }

    /// <summary>
    /// Gets the value indicating whether the behavior is enabled for the specified dependency object.
    /// </summary>
    /// <param name="element">The dependency object to query for the enabled state of the behavior. Cannot be null.</param>
    /// <returns>True if the behavior is enabled for the specified object; otherwise, false.</returns>
    public static bool GetIsEnabled(DependencyObject element)
    {
        return (bool)element.GetValue(IsEnabledProperty);
    }

    /// <summary>
    /// Only a DataGrid reacts to the property. The handler is attached with += rather than
    /// AddHandler with handledEventsToo, so it never sees clicks that another handler already
    /// marked handled.
    /// </summary>
    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not DataGrid dataGrid)
        {
            return;
        }

        if ((bool)e.NewValue)
        {
            dataGrid.PreviewMouseLeftButtonDown += OnPreviewMouseLeftButtonDown;
        }
        else
        {
            dataGrid.PreviewMouseLeftButtonDown -= OnPreviewMouseLeftButtonDown;
        }
    }

    private static void OnPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
        if (sender is not DataGrid grid || e.OriginalSource is not DependencyObject source)
        {
            return;
        }

        // Clicks on column headers are left alone, so sorting and resizing keep working.
        DataGridColumnHeader? header = FindAncestor<DataGridColumnHeader>(source);
        if (header != null)
        {
            return;
        }

        DataGridCell? cell = FindAncestor<DataGridCell>(source);
        if (cell == null)
        {
            return;
        }

        // If the grid, the cell or its column is read-only, the normal click behaviour is kept.
        if (grid.IsReadOnly || cell.IsReadOnly || cell.Column.IsReadOnly)
        {
            return;
        }

        DataGridRow? row = FindAncestor<DataGridRow>(cell);
        if (row == null)
        {
            return;
        }

        // The current cell is set first because DataGrid.BeginEdit edits the current cell;
        // otherwise the previously current cell would be the one put into edit mode.
        MakeCurrent(grid, row, cell);

        // A click on a focusable editor inside the cell, such as the TextBox of a cell already in
        // edit mode, only moves focus there. e.Handled stays false, so that control still handles
        // the click itself.
        Control? interactive = FindInteractiveAncestor(source, cell);
        if (interactive != null)
        {
            if (!interactive.IsKeyboardFocusWithin && interactive.Focusable && interactive.IsEnabled)
            {
                interactive.Focus();
            }
            return;
        }

        if (cell.IsEditing)
        {
            return;
        }

        // The event is marked handled so the default click does not also change the checkbox. The
        // toggle is deferred because the editing CheckBox only exists after BeginEdit has run.
        if (cell.Column is DataGridCheckBoxColumn)
        {
            e.Handled = true;
            cell.Focus();

            if (grid.BeginEdit())
            {
                grid.Dispatcher.BeginInvoke(
                    System.Windows.Threading.DispatcherPriority.Input,
                    new Action(() => ToggleCheckBoxCell(grid, cell)));
            }

            return;
        }

        cell.Focus();

        // Passing the mouse event lets the column prepare its editing element with the click that
        // started the edit.
        if (grid.BeginEdit(e))
        {
            grid.Dispatcher.BeginInvoke(
                System.Windows.Threading.DispatcherPriority.Input,
                new Action(() => FocusFirstEditableChild(cell)));
        }
    }

    private static void MakeCurrent(DataGrid grid, DataGridRow row, DataGridCell cell)
    {
        grid.CurrentCell = new DataGridCellInfo(row.Item, cell.Column);

        // Selection follows SelectionUnit: only the cell, only the row, or both for
        // CellOrRowHeader.
        switch (grid.SelectionUnit)
        {
            case DataGridSelectionUnit.Cell:
                cell.IsSelected = true;
                break;

            case DataGridSelectionUnit.FullRow:
                row.IsSelected = true;
                break;

            case DataGridSelectionUnit.CellOrRowHeader:
                row.IsSelected = true;
                cell.IsSelected = true;
                break;
        }
    }

    /// <summary>
    /// Takes the first enabled CheckBox found depth-first in the cell. SetCurrentValue changes the
    /// value without replacing its binding, UpdateSource writes it to the item at once, and then
    /// the cell edit is committed.
    /// </summary>
    private static void ToggleCheckBoxCell(DataGrid grid, DataGridCell cell)
    {
        CheckBox? checkBox = FindVisualChild<CheckBox>(cell, static c => c.IsEnabled);
        if (checkBox == null)
        {
            return;
        }

        checkBox.Focus();
        checkBox.SetCurrentValue(ToggleButton.IsCheckedProperty, GetNextCheckState(checkBox));

        BindingExpression? expression = checkBox.GetBindingExpression(ToggleButton.IsCheckedProperty);
        expression?.UpdateSource();

        grid.CommitEdit(DataGridEditingUnit.Cell, true);
    }

    /// <summary>
    /// Order of states: checked goes to indeterminate when IsThreeState is set and to unchecked
    /// otherwise; unchecked goes to checked; indeterminate goes to unchecked. For a three-state box
    /// that gives false, true, null, false.
    /// </summary>
    private static bool? GetNextCheckState(CheckBox checkBox)
    {
        if (checkBox.IsChecked == true)
        {
            return checkBox.IsThreeState ? null : false;
        }

        return checkBox.IsChecked == false ? true : false;
    }

    /// <summary>
    /// Runs after BeginEdit, once the editing template exists, and focuses the first control that
    /// can take input.
    /// </summary>
    private static void FocusFirstEditableChild(DataGridCell cell)
    {
        Control? control = FindVisualChild<Control>(
            cell,
            static c => c.Focusable && c.IsEnabled && IsInteractiveControl(c));

        control?.Focus();
    }

    /// <summary>
    /// The walk stops before stopAt, so the cell itself is never returned; only controls nested
    /// between the click source and the cell count.
    /// </summary>
    private static Control? FindInteractiveAncestor(DependencyObject start, DependencyObject stopAt)
    {
        DependencyObject? current = start;

        while (current != null && !ReferenceEquals(current, stopAt))
        {
            if (current is Control control &&
                control.Focusable &&
                control.IsEnabled &&
                IsInteractiveControl(control))
            {
                return control;
            }

            current = GetParent(current);
        }

        return null;
    }

    /// <summary>
    /// Only these editor and button types count as interactive. Any other Control, such as a plain
    /// ContentControl, is walked past.
    /// </summary>
    private static bool IsInteractiveControl(Control control)
    {
        return control is TextBoxBase ||
               control is PasswordBox ||
               control is ComboBox ||
               control is DatePicker ||
               control is ButtonBase ||
               control is Selector;
    }

    private static T? FindAncestor<T>(DependencyObject start) where T : DependencyObject
    {
        DependencyObject? current = start;

        while (current != null)
        {
            if (current is T ancestor)
            {
                return ancestor;
            }

            current = GetParent(current);
        }

        return null;
    }

    /// <summary>
    /// Depth-first and pre-order: each child is tested before its own descendants. A parent that is
    /// neither Visual nor Visual3D is treated as having no children.
    /// </summary>
    private static T? FindVisualChild<T>(DependencyObject parent, Predicate<T>? predicate = null) where T : DependencyObject
    {
        if (parent == null)
        {
            return null;
        }

        int childCount = IsVisual(parent) ? VisualTreeHelper.GetChildrenCount(parent) : 0;

        for (int i = 0; i < childCount; i++)
        {
            DependencyObject child = VisualTreeHelper.GetChild(parent, i);

            if (child is T typedChild && (predicate == null || predicate(typedChild)))
            {
                return typedChild;
            }

            T? nestedChild = FindVisualChild(child, predicate);
            if (nestedChild != null)
            {
                return nestedChild;
            }
        }

        return null;
    }

    /// <summary>
    /// Takes the visual parent first and falls back to the logical parent. A content element such
    /// as a Run in a TextBlock is not a Visual, so only the logical parent leads it back up to its
    /// cell.
    /// </summary>
    private static DependencyObject? GetParent(DependencyObject? child)
    {
        if (child == null)
        {
            return null;
        }

        if (IsVisual(child))
        {
            return VisualTreeHelper.GetParent(child) ?? LogicalTreeHelper.GetParent(child);
        }

        return LogicalTreeHelper.GetParent(child);
    }

    private static bool IsVisual(DependencyObject obj)
    {
        return obj is Visual or Visual3D;
    }
}
