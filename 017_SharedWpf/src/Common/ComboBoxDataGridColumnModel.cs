using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Shared.Wpf.Common;

/// <summary>
/// Represents a data grid column model that uses a ComboBox control for editing data in a WPF DataGrid.
/// </summary>
/// <remarks>
/// ComboBoxDataGridColumnModel extends DataGridColumnModel to support binding a collection of items,
/// specifying display and selection members, and configuring data binding paths for both item and value access.
/// This enables developers to present selectable options in a compact dropdown within a data grid column.
/// </remarks>
public class ComboBoxDataGridColumnModel : DataGridColumnModel
{
    /// <summary>
    /// Gets or sets the collection of items that serve as the source for list controls.
    /// This should be an IEnumerable type (e.g., a collection or list) containing the data to display.
    /// </summary>
    public required IEnumerable ItemsSource { get; set; }

    /// <summary>
    /// Gets or sets the name of the property whose value is displayed for each item in the list-bound control.
    /// </summary>
    public required string DisplayMemberPath { get; set; }

    /// <summary>
    /// Gets or sets the property path used to bind the SelectedItem property of the control to the underlying data model.
    /// </summary>
    public required string SelectedItemBinding { get; set; }

    /// <summary>
    /// Gets or sets the property path used to bind the SelectedValue property of a control to a value in the data model.
    /// </summary>
    public required string SelectedValuePath { get; set; }

    /// <summary>
    /// Gets or sets the path to the value used to bind the SelectedValue property of the control to the underlying data model.
    /// </summary>
    public required string SelectedValueBinding { get; set; }

    /// <summary>
    /// Creates and configures a new combo box column for use in a DataGrid control.
    /// </summary>
    /// <returns>A DataGridColumn instance that displays a combo box for each cell, configured according to the current model settings.</returns>
    public override DataGridColumn CreateColumn()
    {
        DataGridComboBoxColumn column = new()
        {
            Header = Header,
            ItemsSource = ItemsSource,
            DisplayMemberPath = DisplayMemberPath,
            SelectedItemBinding = new Binding(SelectedItemBinding),
            SelectedValuePath = SelectedValuePath,
            SelectedValueBinding = new Binding(SelectedValueBinding),
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath
        };
        return column;
    }
}
