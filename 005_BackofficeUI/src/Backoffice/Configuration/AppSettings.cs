namespace Backoffice.Configuration;

/// <summary>
/// The back office's settings file: where the server is, and the terminal (a GUID, may be empty) whose series
/// and location the document screens take.
/// </summary>
public class AppSettings
{
    public string ApiHost { get; set; } = string.Empty;
    public int ApiPort { get; set; }
    public string TerminalId { get; set; } = string.Empty;
}
