using Microsoft.Extensions.Logging;

namespace Server.Interfaces;

/// <summary>
/// Writes the log lines a terminal sends to the server into that terminal's own log files.
/// </summary>
public interface ITerminalLogWriter
{
    void Log(string terminalCode, LogLevel logLevel, Exception? exception, string message);

    bool TryLog(string terminalCode, LogLevel logLevel, Exception? exception, string message);
}
