/*
 * Writes log messages into a separate rolling file per terminal code. The first Log call for a
 * code builds a Serilog file logger in that code's subdirectory and caches it in a concurrent
 * dictionary; later calls reuse it. TryLog wraps Log and reports failures to the application
 * logger instead of throwing, and Dispose closes every cached logger's files.
 */
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Extensions.Logging;
using Serilog.Sinks.File;
using Shared.Common.Interfaces;
using System.Collections.Concurrent;
using Server.Interfaces;

namespace Server.Services;

public sealed class TerminalLogWriter : ITerminalLogWriter, IDisposable
{
    private readonly ILogger<TerminalLogWriter> _appLogger;
    private readonly string _terminalLogsDirectory;
    /// <summary>
    /// One handle per terminal code; each owns the logger factory that holds that code's open log
    /// file.
    /// </summary>
    private readonly ConcurrentDictionary<string, TerminalLoggerHandle> _loggers = new();

    public TerminalLogWriter(IAppHelperService appHelperService, ILogger<TerminalLogWriter> appLogger)
    {
        _appLogger = appLogger;
        _terminalLogsDirectory = appHelperService.TerminalLogsDirectory;
        Directory.CreateDirectory(_terminalLogsDirectory);
    }

    public void Log(
        string terminalCode,
        Microsoft.Extensions.Logging.LogLevel logLevel,
        Exception? exception,
        string message)
    {
        // If CreateLogger throws, such as for a rejected terminal code, nothing is cached and the
        // exception reaches the caller, where TryLog catches it.
        var loggerHandle = _loggers.GetOrAdd(terminalCode, CreateLogger);
        var logger = loggerHandle.Logger;
        if (!logger.IsEnabled(logLevel))
        {
            return;
        }

        // The message is passed as a property value under a fixed template, so braces inside it
        // are not parsed as placeholders; with {Message:lj} in the output template it is written
        // without quotes.
        logger.Log(logLevel, exception, "{TerminalLogMessage}", message);
    }

    public bool TryLog(
        string terminalCode,
        Microsoft.Extensions.Logging.LogLevel logLevel,
        Exception? exception,
        string message)
    {
        try
        {
            Log(terminalCode, logLevel, exception, message);
            return true;
        }
        catch (Exception ex)
        {
            // The failure goes to the application logger, not to the terminal's own file.
            _appLogger.LogError(ex, "Failed to write terminal log for {terminalCode}", terminalCode);
            return false;
        }
    }

    private TerminalLoggerHandle CreateLogger(string terminalCode)
    {
        // Both paths are normalized before comparing, so "T01" gives relative path "T01" and is
        // accepted, while "../x" gives "../x" and an absolute code gives a rooted path or one
        // starting with "..", and both are rejected; a code that normalizes to the base itself,
        // such as ".", gives "." and is accepted.
        var baseDirectory = Path.GetFullPath(_terminalLogsDirectory);
        var terminalDirectory = Path.GetFullPath(Path.Combine(baseDirectory, terminalCode));
        var relativeDirectory = Path.GetRelativePath(baseDirectory, terminalDirectory);
        if (Path.IsPathRooted(relativeDirectory)
            || relativeDirectory == ".."
            || relativeDirectory.StartsWith(".." + Path.DirectorySeparatorChar, StringComparison.Ordinal)
            || relativeDirectory.StartsWith(".." + Path.AltDirectorySeparatorChar, StringComparison.Ordinal))
        {
            throw new ArgumentException($"Invalid terminal code '{terminalCode}'.", nameof(terminalCode));
        }
        Directory.CreateDirectory(terminalDirectory);

        var writeTo = new LoggerConfiguration()
            .MinimumLevel.Verbose()
            .Enrich.WithProperty("TerminalCode", terminalCode)
            .WriteTo;

        // The daily rolling interval inserts the date into "log-.txt" before the extension; 31
        // files are kept, and each file is capped at 1024 * 1024 * 1024 = 1,073,741,824 bytes,
        // after which events for that file are dropped until the next roll.
        var serilogLogger = writeTo.File(
            path: Path.Combine(terminalDirectory, "log-.txt"),
            rollingInterval: RollingInterval.Day,
            retainedFileCountLimit: 31,
            fileSizeLimitBytes: 1024 * 1024 * 1024,
            outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {Message:lj}{NewLine}{Exception}")
            .CreateLogger();

        // dispose: true makes disposing the factory also dispose the Serilog logger, which flushes
        // and closes its file.
        var loggerFactory = new SerilogLoggerFactory(serilogLogger, dispose: true);
        var logger = loggerFactory.CreateLogger($"Terminal.{terminalCode}");
        return new TerminalLoggerHandle(logger, loggerFactory);
    }

    public void Dispose()
    {
        foreach (var loggerHandle in _loggers.Values)
        {
            loggerHandle.Dispose();
        }
    }

    /// <summary>
    /// Pairs the logger used for writing with the factory that owns it, so disposing the handle
    /// releases the file.
    /// </summary>
    private sealed record TerminalLoggerHandle(Microsoft.Extensions.Logging.ILogger Logger, ILoggerFactory LoggerFactory) : IDisposable
    {
        public void Dispose()
        {
            LoggerFactory.Dispose();
        }
    }
}
