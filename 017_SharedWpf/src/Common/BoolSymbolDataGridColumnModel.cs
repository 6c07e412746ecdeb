/*
 * Builds a DataGrid template column whose cells show a bound boolean as a check or cross glyph.
 * The glyph's colour comes from a second binding to the same path, through a shared
 * BooleanToBrushConverter. CreateColumn assembles a TextBlock factory and maps the model's
 * alignment enum to WPF's. When SortMemberPath is null or empty, it sorts by Binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Shared.Wpf.Common;

/// <summary>
/// A column that shows a boolean property as a symbol: a green check mark for true, a red cross for false.
/// </summary>
public class BoolSymbolDataGridColumnModel : DataGridColumnModel
{
    /// <summary>
    /// The symbol converter keeps no state, so one static instance serves every column and every
    /// cell.
    /// </summary>
    private static readonly BoolSymbolConverter SymbolConverter = new();
    private static readonly BooleanToBrushConverter BrushConverter = new();

    /// <summary>
    /// The binding path of the boolean property.
    /// </summary>
    public required string Binding { get; init; }

    /// <summary>
    /// Horizontal alignment of the cell content.
    /// </summary>
    public ColumnHorizontalAlignment HorizontalAlignment { get; init; } = ColumnHorizontalAlignment.Left;

    public override DataGridColumn CreateColumn()
    {
        FrameworkElementFactory textFactory = new(typeof(TextBlock));
        // Text and Foreground bind the same path separately, and both bindings are OneWay, so
        // ConvertBack is never reached.
        textFactory.SetBinding(TextBlock.TextProperty, new Binding(Binding) { Mode = BindingMode.OneWay, Converter = SymbolConverter });
        textFactory.SetBinding(TextBlock.ForegroundProperty, new Binding(Binding) { Mode = BindingMode.OneWay, Converter = BrushConverter });
        textFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, GetHorizontalAlignment());
        textFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

        // A template column has no Binding of its own to sort by, so falling back to Binding keeps
        // a column with IsSortable set but no SortMemberPath sortable.
        return new DataGridTemplateColumn
        {
            Header = Header,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = string.IsNullOrEmpty(SortMemberPath) ? Binding : SortMemberPath,
            CellTemplate = new DataTemplate { VisualTree = textFactory }
        };
    }

    private System.Windows.HorizontalAlignment GetHorizontalAlignment()
    {
        // Left and any value other than Center, Right or Stretch give Left.
        return HorizontalAlignment switch
        {
            ColumnHorizontalAlignment.Center => System.Windows.HorizontalAlignment.Center,
            ColumnHorizontalAlignment.Right => System.Windows.HorizontalAlignment.Right,
            ColumnHorizontalAlignment.Stretch => System.Windows.HorizontalAlignment.Stretch,
            _ => System.Windows.HorizontalAlignment.Left,
        };
    }

    private sealed class BoolSymbolConverter : IValueConverter
    {
        /// <summary>
        /// Only a boxed true matches, so false, null (such as an empty nullable bool) and
        /// non-boolean values all show the cross.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => value is true ? "\u2714" : "\u2716";

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => throw new NotSupportedException();
    }
}
