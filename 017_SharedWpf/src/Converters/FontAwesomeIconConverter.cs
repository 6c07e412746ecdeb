using System.Globalization;
using System.Windows.Data;
using Shared.Ui.Attributes;

namespace Shared.Wpf.Converters;

/// <summary>
/// Converts a <see cref="FontAwesomeIcon"/> to the glyph text its [Icon] attribute names; null gives empty text.
/// Used by the control templates in Themes/Generic.xaml.
/// </summary>
public class FontAwesomeIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        => value is FontAwesomeIcon icon ? IconAttribute.GetIconUnicode(icon) : string.Empty;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        => throw new NotSupportedException();
}
