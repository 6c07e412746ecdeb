// Stands in for the BusyIndicator package's BusyMask: a content control that lays a light mask with a
// "busy" text over its content while IsBusy is true.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace BusyIndicator;

public class BusyMask : ContentControl
{
    public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
        nameof(IsBusy), typeof(bool), typeof(BusyMask), new PropertyMetadata(false));

    public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
        nameof(BusyContent), typeof(object), typeof(BusyMask), new PropertyMetadata("A carregar..."));

    static BusyMask()
    {
        var root = new FrameworkElementFactory(typeof(Grid));

        var content = new FrameworkElementFactory(typeof(ContentPresenter));
        root.AppendChild(content);

        var mask = new FrameworkElementFactory(typeof(Border));
        mask.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
        mask.SetBinding(UIElement.VisibilityProperty, new Binding(nameof(IsBusy))
        {
            RelativeSource = RelativeSource.TemplatedParent,
            Converter = new BooleanToVisibilityConverter()
        });

        var busyText = new FrameworkElementFactory(typeof(ContentPresenter));
        busyText.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
        busyText.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
        busyText.SetBinding(ContentPresenter.ContentProperty, new Binding(nameof(BusyContent)) { RelativeSource = RelativeSource.TemplatedParent });
        mask.AppendChild(busyText);
        root.AppendChild(mask);

        TemplateProperty.OverrideMetadata(typeof(BusyMask),
            new FrameworkPropertyMetadata(new ControlTemplate(typeof(BusyMask)) { VisualTree = root }));
    }

    public bool IsBusy
    {
        get => (bool)GetValue(IsBusyProperty);
        set => SetValue(IsBusyProperty, value);
    }

    public object BusyContent
    {
        get => GetValue(BusyContentProperty);
        set => SetValue(BusyContentProperty, value);
    }
}
