using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;

namespace Shared.Wpf.Converters;

/// <summary>
/// Converts a colour value ("#RRGGBB", "#AARRGGBB", "AARRGGBB" or a named colour such as "White") to a brush,
/// tinted by the amount given as the converter parameter (1.0 = the colour itself, 0.1 = a subtle tint).
/// Values that are not a colour give a transparent brush.
/// </summary>
public class BadgeTintBrushConverter : IValueConverter
{
    /// <summary>
    /// Reads a colour specification. Hex digits without a leading '#' are accepted too.
    /// </summary>
    public static bool TryGetColor(string? specification, out Color color)
    {
        color = Colors.Transparent;
        if (string.IsNullOrWhiteSpace(specification))
        {
            return false;
        }

        string text = specification.Trim();
        if ((text.Length == 6 || text.Length == 8) && text.All(Uri.IsHexDigit))
        {
            text = "#" + text;
        }

        try
        {
            if (ColorConverter.ConvertFromString(text) is Color parsed)
            {
                color = parsed;
                return true;
            }
        }
        catch (FormatException)
        {
        }

        return false;
    }

    /// <summary>
    /// A frozen brush of <paramref name="color"/> whose opacity is scaled by <paramref name="tintAmount"/>.
    /// </summary>
    public static SolidColorBrush CreateTintBrush(Color color, double tintAmount)
    {
        double amount = Math.Clamp(tintAmount, 0.0, 1.0);
        SolidColorBrush brush = new(Color.FromArgb((byte)Math.Round(color.A * amount), color.R, color.G, color.B));
        brush.Freeze();
        return brush;
    }

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        double tintAmount = 1.0;
        if (parameter is double number)
        {
            tintAmount = number;
        }
        else if (parameter is string text && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double parsed))
        {
            tintAmount = parsed;
        }

        Color? color = value switch
        {
            Color c => c,
            SolidColorBrush b => b.Color,
            string s when TryGetColor(s, out Color c) => c,
            _ => null
        };

        return color is { } found ? CreateTintBrush(found, tintAmount) : Brushes.Transparent;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
