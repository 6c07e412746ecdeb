using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Shared.Wpf.Common;

/// <summary>
/// A column that shows a boolean property as a small status dot: green when true, gray when false
/// (e.g. whether a terminal is connected).
/// </summary>
public class StatusIndicatorDataGridColumnModel : DataGridColumnModel
{
    private static readonly BooleanToBrushConverter BrushConverter = new()
    {
        TrueBrush = Brushes.LimeGreen,
        FalseBrush = Brushes.LightGray
    };

    /// <summary>
    /// The binding path of the boolean property.
    /// </summary>
    public required string Binding { get; init; }

    public override DataGridColumn CreateColumn()
    {
        FrameworkElementFactory dotFactory = new(typeof(Ellipse));
        dotFactory.SetValue(FrameworkElement.WidthProperty, 10.0);
        dotFactory.SetValue(FrameworkElement.HeightProperty, 10.0);
        dotFactory.SetBinding(Shape.FillProperty, new Binding(Binding) { Mode = BindingMode.OneWay, Converter = BrushConverter });
        dotFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Center);
        dotFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);

        return new DataGridTemplateColumn
        {
            Header = Header,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = string.IsNullOrEmpty(SortMemberPath) ? Binding : SortMemberPath,
            CellTemplate = new DataTemplate { VisualTree = dotFactory }
        };
    }
}
