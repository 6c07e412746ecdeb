namespace Backoffice.Configuration;

/// <summary>
/// The back office's settings file: where the server is.
/// </summary>
public class AppSettings
{
    public string ApiHost { get; set; } = string.Empty;
    public int ApiPort { get; set; }
}
