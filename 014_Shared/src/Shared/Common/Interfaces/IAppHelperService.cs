using Shared.Common.Enums;
using Velopack;

namespace Shared.Common.Interfaces;

/// <summary>
/// Facts about the running application: which program it is, its version and install state,
/// its environment and the folders it keeps its files in.
/// </summary>
public interface IAppHelperService
{
    ApplicationType ApplicationType { get; }

    /// <summary>True when the program runs from a Velopack installation.</summary>
    bool IsInstalled { get; }

    /// <summary>The installed version, or null when not installed.</summary>
    SemanticVersion? InstalledVersion { get; }

    /// <summary>The version of the running program.</summary>
    SemanticVersion RuntimeVersion { get; }

    RuntimeEnvironment Environment { get; }

    /// <summary>Identifies this run of the program; a new one at every start.</summary>
    Guid InstanceId { get; }

    /// <summary>The folder the program's files are in.</summary>
    string BaseDirectory { get; }

    /// <summary>The folder kept across updates (settings).</summary>
    string PermanentDirectory { get; }

    /// <summary>The folder kept across updates for data (local database).</summary>
    string PermanentDataDirectory { get; }

    string LogsDirectory { get; }

    string TerminalLogsDirectory { get; }

    string UpdatesDirectory { get; }

    string TempDirectory { get; }
}
