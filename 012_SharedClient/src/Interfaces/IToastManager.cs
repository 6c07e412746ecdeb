using Shared.Client.Enums;

namespace Shared.Client.Interfaces;

/// <summary>
/// Short non-blocking notifications. areaName names the area the view defines (see <see cref="ToastArea"/>);
/// null shows the toast in the default area.
/// </summary>
public interface IToastManager
{
    void Show(string message, string title = "", string? areaName = null);

    void Show(string message, string title, ToastArea area);

    void ShowError(string message, string title = "", string? areaName = null);
}
