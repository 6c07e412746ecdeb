namespace BarnEntry.Configuration;

/// <summary>
/// The terminal's settings file: where the server is and which terminal this machine is.
/// </summary>
public class AppSettings
{
    public string ApiHost { get; set; } = string.Empty;
    public int ApiPort { get; set; }
    public string TerminalId { get; set; } = string.Empty;
}
