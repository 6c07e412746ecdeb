namespace Shared.Client.Enums;

/// <summary>
/// How the user entered the application: user name and password (Backoffice) or PIN on a touch screen.
/// Process is the barn terminal's mode; it logs in like Touch.
/// </summary>
public enum ApplicationMode
{
    Backoffice,
    Touch,
    Process
}
