using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Shared.Wpf.Common;

/// <summary>
/// Converter that converts a boolean value to one of two brushes.
/// </summary>
public class BooleanToBrushConverter : IValueConverter
{
    /// <summary>
    /// Gets or sets the brush to use when the value is true.
    /// </summary>
    public Brush TrueBrush { get; set; } = Brushes.Green;

    /// <summary>
    /// Gets or sets the brush to use when the value is false.
    /// </summary>
    public Brush FalseBrush { get; set; } = Brushes.Red;

    /// <summary>
    /// Converts a boolean value to a brush.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is bool boolValue && boolValue ? TrueBrush : FalseBrush;
    }

    /// <summary>
    /// Converts a brush back to a boolean value (not supported).
    /// </summary>
    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
