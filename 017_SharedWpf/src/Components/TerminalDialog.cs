using System.ComponentModel;

namespace Shared.Wpf.Components;

/// <summary>
/// Base of the touch terminal's dialogs: centred on its owner, sized to its content.
/// While <see cref="IsClosable"/> is false the user cannot close it (caption button, Alt+F4);
/// setting DialogResult still ends it.
/// </summary>
public class TerminalDialog : ThemedWindow
{
    public static readonly DependencyProperty IsClosableProperty =
        DependencyProperty.Register(nameof(IsClosable), typeof(bool), typeof(TerminalDialog),
            new PropertyMetadata(true));

    public TerminalDialog()
    {
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        SizeToContent = SizeToContent.WidthAndHeight;
        ResizeMode = ResizeMode.NoResize;
        ShowInTaskbar = false;
    }

    /// <summary>
    /// No theme of its own: the terminal application's resources style it.
    /// </summary>
    protected override Uri? ThemeUri => null;

    /// <summary>
    /// Whether the user may close the dialog.
    /// </summary>
    public bool IsClosable
    {
        get => (bool)GetValue(IsClosableProperty);
        set => SetValue(IsClosableProperty, value);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        // A dialog that is not closable only ends through its DialogResult.
        if (!IsClosable && DialogResult is null)
        {
            e.Cancel = true;
        }

        base.OnClosing(e);
    }
}
