using System.Reflection;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Velopack;

namespace Shared.Common.Services;

/// <summary>
/// <see cref="IAppHelperService"/> for one program. The folders live under the user's local
/// application data, one folder per program, so they survive updates; they are created here,
/// except for the browser client, which has no file system of its own.
/// </summary>
public class AppHelperService : IAppHelperService
{
    private const string ProductFolderName = "EggErp";

    /// <summary>
    /// Environment variable that points the data root at another folder (one folder per program below it).
    /// </summary>
    public const string DataRootVariable = "ERP_DATA_ROOT";

    public AppHelperService(ApplicationType applicationType, bool isInstalled, SemanticVersion? installedVersion = null)
    {
        ApplicationType = applicationType;
        IsInstalled = isInstalled;
        InstalledVersion = installedVersion;
        RuntimeVersion = installedVersion ?? GetAssemblyVersion();
        Environment = isInstalled ? RuntimeEnvironment.Production : RuntimeEnvironment.Development;

        BaseDirectory = AppContext.BaseDirectory;
        string dataRoot = System.Environment.GetEnvironmentVariable(DataRootVariable) is { Length: > 0 } root
            ? root
            : Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), ProductFolderName);
        PermanentDirectory = Path.Combine(dataRoot, applicationType.ToString());
        PermanentDataDirectory = Path.Combine(PermanentDirectory, "Data");
        LogsDirectory = Path.Combine(PermanentDirectory, "Logs");
        TerminalLogsDirectory = Path.Combine(LogsDirectory, "Terminals");
        UpdatesDirectory = Path.Combine(PermanentDirectory, "Updates");
        TempDirectory = Path.Combine(Path.GetTempPath(), ProductFolderName, applicationType.ToString());

        if (applicationType != ApplicationType.Client)
        {
            foreach (var directory in new[] { PermanentDirectory, PermanentDataDirectory, LogsDirectory, TerminalLogsDirectory, UpdatesDirectory, TempDirectory })
                Directory.CreateDirectory(directory);
        }
    }

    public ApplicationType ApplicationType { get; }
    public bool IsInstalled { get; }
    public SemanticVersion? InstalledVersion { get; }
    public SemanticVersion RuntimeVersion { get; }
    public RuntimeEnvironment Environment { get; }
    public Guid InstanceId { get; } = Guid.NewGuid();
    public string BaseDirectory { get; }
    public string PermanentDirectory { get; }
    public string PermanentDataDirectory { get; }
    public string LogsDirectory { get; }
    public string TerminalLogsDirectory { get; }
    public string UpdatesDirectory { get; }
    public string TempDirectory { get; }

    private static SemanticVersion GetAssemblyVersion()
    {
        Version version = Assembly.GetEntryAssembly()?.GetName().Version ?? new Version(1, 0, 0);
        return new SemanticVersion(version.Major, version.Minor, Math.Max(version.Build, 0), string.Empty, string.Empty);
    }
}
