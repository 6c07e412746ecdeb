using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Backoffice.UI.UserControls
{
    public partial class EntityDetailBar : UserControl
    {
        public EntityDetailBar()
        {
            InitializeComponent();
        }
    }

    /// <summary>
    /// Collapses a button whose command is null (a command the view model lacks falls back to Collapsed).
    /// </summary>
    public sealed class NullToCollapsedConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            return value == null ? Visibility.Collapsed : Visibility.Visible;
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
