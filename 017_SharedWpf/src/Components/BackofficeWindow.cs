namespace Shared.Wpf.Components;

/// <summary>
/// Base of the back office's windows and dialogs.
/// </summary>
public class BackofficeWindow : ThemedWindow
{
    /// <summary>
    /// No theme of its own: the back office application's resources style it.
    /// </summary>
    protected override Uri? ThemeUri => null;
}
