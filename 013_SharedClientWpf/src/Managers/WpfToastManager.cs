/*
 * Shows each toast as its own small topmost window, built on the UI thread and closed by a timer.
 * Both Show overloads use the same green background and ShowError uses a red one. An empty title
 * leaves only the message line.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Shared.Client.Enums;
using Shared.Client.Interfaces;

namespace Shared.Client.Wpf.Managers;

/// <summary>
/// Short notices in a small borderless window at the top right of the screen, closing by themselves
/// after a few seconds. The area names only tell where the toast belongs; all toasts share the
/// one corner.
/// </summary>
public class WpfToastManager : IToastManager
{
    private static readonly TimeSpan Duration = TimeSpan.FromSeconds(3);

    public void Show(string message, string title = "", string? areaName = null)
        => ShowToast(message, title, Brushes.SeaGreen);

    public void Show(string message, string title, ToastArea area)
        => ShowToast(message, title, Brushes.SeaGreen);

    public void ShowError(string message, string title = "", string? areaName = null)
        => ShowToast(message, title, Brushes.Firebrick);

    private static void ShowToast(string message, string title, Brush background)
    {
        // With no running Application there is no dispatcher, and the toast is dropped without
        // notice.
        var dispatcher = Application.Current?.Dispatcher;
        if (dispatcher == null) return;

        // BeginInvoke lets callers on any thread show a toast and returns at once, without waiting
        // for the window.
        dispatcher.BeginInvoke(() =>
        {
            var content = new StackPanel { Margin = new Thickness(16, 12, 16, 12) };
            if (!string.IsNullOrWhiteSpace(title))
                content.Children.Add(new TextBlock { Text = title, FontWeight = FontWeights.Bold, Foreground = Brushes.White });
            content.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, Foreground = Brushes.White, MaxWidth = 400 });

            var window = new Window
            {
                WindowStyle = WindowStyle.None,
                ResizeMode = ResizeMode.NoResize,
                SizeToContent = SizeToContent.WidthAndHeight,
                ShowInTaskbar = false,
                ShowActivated = false,
                Topmost = true,
                Background = background,
                FontSize = 18,
                Content = content
            };

            // Placed on Loaded because ActualWidth is only known after layout. A 300 px wide toast
            // on a work area whose right edge is 1920 gets Left 1920 - 300 - 16 = 1604.
            window.Loaded += (_, _) =>
            {
                var workArea = SystemParameters.WorkArea;
                window.Left = workArea.Right - window.ActualWidth - 16;
                window.Top = workArea.Top + 16;
            };

            // Each toast has its own timer, so several toasts close independently, three seconds
            // after each was shown.
            var timer = new DispatcherTimer { Interval = Duration };
            timer.Tick += (_, _) =>
            {
                timer.Stop();
                window.Close();
            };

            window.Show();
            timer.Start();
        });
    }
}
