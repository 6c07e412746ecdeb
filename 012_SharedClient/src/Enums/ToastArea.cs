namespace Shared.Client.Enums;

/// <summary>
/// Named areas a toast can be shown in.
/// </summary>
public enum ToastArea
{
    WindowArea
}
