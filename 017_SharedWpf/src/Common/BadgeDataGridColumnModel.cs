using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Shared.Wpf.Converters;

namespace Shared.Wpf.Common;

/// <summary>
/// Represents a data grid column model that displays values as compact, color-accented badges rendered from a string path.
/// </summary>
/// <remarks>
/// Foreground and Background each accept a colour specification understood by BadgeTintBrushConverter.
/// A value that is not recognised as a colour is treated as a binding path whose value is converted to a brush per row.
/// When an explicit Background is set the badge uses that colour for fill.
/// When only a Foreground is set the supplied colour is used directly as the badge colour:
/// the label text uses the colour as-is, while the background uses it at a subtle tint.
/// Bound values that cannot be resolved render transparent.
/// </remarks>
public class BadgeDataGridColumnModel : DataGridColumnModel
{
    private static readonly BadgeTintBrushConverter BadgeBrushConverter = new();

    /// <summary>
    /// The binding path in the data model that provides values for the column cells.
    /// </summary>
    public required string Binding { get; init; }

    /// <summary>
    /// Format string applied to the bound value, e.g. <c>"{0:D}"</c> for dates or <c>"{0:C2}"</c> for currency.
    /// </summary>
    public string StringFormat { get; init; } = string.Empty;

    /// <summary>
    /// Gets or sets the background color specification for the control or renderer.
    /// </summary>
    /// <remarks>
    /// When set, the badge is filled with this colour.
    /// <para>
    /// If the specification cannot be parsed as a color, it is used as a binding path and the bound value is
    /// converted to a brush; values that cannot be resolved render transparent.
    /// </para>
    /// </remarks>
    public string Background { get; init; } = string.Empty;

    /// <summary>
    /// Gets or sets the foreground color specification for the control or renderer.
    /// </summary>
    /// <remarks>
    /// When set, the label text uses the colour directly and the border uses it at a reduced tint.
    /// When set alone (without an explicit Background), the background uses it at a subtle tint (~10% opacity).
    /// If the specification cannot be parsed as a color, it is used as a binding path and the bound value is
    /// converted to a brush.
    /// </remarks>
    public string Foreground { get; init; } = string.Empty;

    /// <summary>
    /// Gets or sets the font weight applied to the badge label text (e.g. "Normal", "SemiBold", "Bold").
    /// Defaults to "SemiBold" to give badges slightly more visual weight than a plain text cell.
    /// </summary>
    public string FontWeight { get; set; } = "SemiBold";

    /// <summary>
    /// Gets or sets the corner radius applied to each badge cell.
    /// Defaults to 4 for a slightly rounded badge appearance.
    /// </summary>
    public CornerRadius CornerRadius { get; set; } = new(4.0);

    /// <summary>
    /// Gets or sets the padding applied inside each badge cell around the text label.
    /// Defaults to <c>12,3</c> for compact horizontal padding with minimal vertical padding.
    /// </summary>
    public Thickness Padding { get; set; } = new(12.0, 3.0, 12.0, 3.0);

    /// <summary>
    /// Gets or sets the minimum width applied to each badge cell.
    /// Defaults to 20.
    /// </summary>
    public double MinWidth { get; set; } = 20.0;

    /// <summary>
    /// Creates and configures a DataGridColumn instance for display within a WPF DataGrid, presenting each row's
    /// value as a colour-coded rounded badge.
    /// </summary>
    /// <remarks>
    /// The returned column uses a DataGridTemplateColumn whose cell template wraps a binding-driven TextBlock
    /// inside a Border.
    /// </remarks>
    /// <returns>
    /// A configured DataGridColumn whose cell template renders the value as a coloured rounded badge.
    /// </returns>
    public override DataGridColumn CreateColumn()
    {
        return new DataGridTemplateColumn
        {
            Header = Header,
            Width = ConvertToDataGridLength(Width),
            CanUserSort = IsSortable,
            SortMemberPath = SortMemberPath,
            CellTemplate = CreateCellTemplate()
        };
    }

    private DataTemplate CreateCellTemplate()
    {
        FrameworkElementFactory borderFactory = new(typeof(Border));
        borderFactory.SetValue(Border.PaddingProperty, Padding);
        borderFactory.SetValue(Border.CornerRadiusProperty, CornerRadius);
        borderFactory.SetValue(FrameworkElement.MinWidthProperty, MinWidth);
        borderFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        borderFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        borderFactory.SetValue(Border.BorderThicknessProperty, new Thickness(1.0));

        FrameworkElementFactory textFactory = new(typeof(TextBlock));
        textFactory.SetBinding(TextBlock.TextProperty, new Binding(Binding) { StringFormat = StringFormat });
        textFactory.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
        textFactory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        textFactory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        textFactory.SetValue(TextBlock.FontSizeProperty, 12.0);

        ConfigureForeground(textFactory, borderFactory);
        ConfigureBackground(borderFactory);

        if (!string.IsNullOrWhiteSpace(FontWeight))
        {
            textFactory.SetValue(TextBlock.FontWeightProperty, new FontWeightConverter().ConvertFromString(FontWeight));
        }

        borderFactory.AppendChild(textFactory);

        return new DataTemplate { VisualTree = borderFactory };
    }

    private void ConfigureForeground(FrameworkElementFactory textFactory, FrameworkElementFactory borderFactory)
    {
        if (string.IsNullOrWhiteSpace(Foreground))
        {
            return;
        }

        if (BadgeTintBrushConverter.TryGetColor(Foreground, out Color foregroundColorValue))
        {
            SolidColorBrush textBrush = BadgeTintBrushConverter.CreateTintBrush(foregroundColorValue, tintAmount: 1.0);
            SolidColorBrush borderBrush = BadgeTintBrushConverter.CreateTintBrush(foregroundColorValue, tintAmount: 0.38);

            textFactory.SetValue(TextBlock.ForegroundProperty, textBrush);
            borderFactory.SetValue(Border.BorderBrushProperty, borderBrush);
        }
        else
        {
            textFactory.SetBinding(TextBlock.ForegroundProperty, CreateBrushBinding(Foreground, 1.0));
            borderFactory.SetBinding(Border.BorderBrushProperty, CreateBrushBinding(Foreground, 0.38));
        }
    }

    private void ConfigureBackground(FrameworkElementFactory borderFactory)
    {
        if (!string.IsNullOrWhiteSpace(Background))
        {
            if (BadgeTintBrushConverter.TryGetColor(Background, out Color backgroundColor))
            {
                borderFactory.SetValue(Border.BackgroundProperty, BadgeTintBrushConverter.CreateTintBrush(backgroundColor, tintAmount: 1.0));
            }
            else
            {
                borderFactory.SetBinding(Border.BackgroundProperty, CreateBrushBinding(Background, 1.0));
            }
        }
        else if (string.IsNullOrWhiteSpace(Foreground))
        {
            borderFactory.SetValue(Border.BackgroundProperty, Brushes.Transparent);
        }
        else if (BadgeTintBrushConverter.TryGetColor(Foreground, out Color foregroundColor))
        {
            borderFactory.SetValue(Border.BackgroundProperty, BadgeTintBrushConverter.CreateTintBrush(foregroundColor, tintAmount: 0.10));
        }
        else
        {
            borderFactory.SetBinding(Border.BackgroundProperty, CreateBrushBinding(Foreground, 0.10));
        }
    }

    private static Binding CreateBrushBinding(string path, double tintAmount)
    {
        return new Binding(path)
        {
            Converter = BadgeBrushConverter,
            ConverterParameter = tintAmount.ToString(System.Globalization.CultureInfo.InvariantCulture),
            FallbackValue = Brushes.Transparent,
            TargetNullValue = Brushes.Transparent
        };
    }
}
