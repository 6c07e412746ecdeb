using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Shared.Wpf.Common;

/// <summary>
/// A read-only text column bound to a property path, with an optional format string.
/// </summary>
public class TextDataGridColumnModel : DataGridColumnModel
{
    /// <summary>
    /// The binding path in the data model that provides values for the column cells.
    /// </summary>
    public required string Binding { get; init; }

    /// <summary>
    /// Format string applied to the bound value, e.g. "N2" or "dd/MM/yyyy".
    /// </summary>
    public string StringFormat { get; init; } = string.Empty;

    /// <summary>
    /// Horizontal alignment of the cell content.
    /// </summary>
    public ColumnHorizontalAlignment HorizontalAlignment { get; init; } = ColumnHorizontalAlignment.Left;

    public override DataGridColumn CreateColumn()
    {
        Binding binding = new(Binding) { Mode = BindingMode.OneWay };
        if (!string.IsNullOrEmpty(StringFormat))
        {
            binding.StringFormat = StringFormat;
        }

        Style elementStyle = new(typeof(TextBlock));
        elementStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, GetHorizontalAlignment()));
        elementStyle.Setters.Add(new Setter(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center));

        return new DataGridTextColumn
        {
            Header = Header,
            Binding = binding,
            Width = ConvertToDataGridLength(Width),
            IsReadOnly = true,
            CanUserSort = IsSortable,
            SortMemberPath = string.IsNullOrEmpty(SortMemberPath) ? Binding : SortMemberPath,
            ElementStyle = elementStyle
        };
    }

    private System.Windows.HorizontalAlignment GetHorizontalAlignment()
    {
        return HorizontalAlignment switch
        {
            ColumnHorizontalAlignment.Center => System.Windows.HorizontalAlignment.Center,
            ColumnHorizontalAlignment.Right => System.Windows.HorizontalAlignment.Right,
            ColumnHorizontalAlignment.Stretch => System.Windows.HorizontalAlignment.Stretch,
            _ => System.Windows.HorizontalAlignment.Left,
        };
    }
}
