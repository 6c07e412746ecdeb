/*
 * Locates, seeds, reads and writes the application's JSON settings. Four paths are fixed at
 * construction: a general file and an environment-named file, each in a permanent directory and in
 * a base directory. LoadSettings calls HasSettings and, if needed, CopyBaseSettings to seed the
 * permanent directory from the base one. It then reads the permanent environment file if present,
 * otherwise the general one. SaveSettings picks its target by the same rule, so saved edits land
 * where they will be reloaded.
 */
using System.Text.Json;
using Shared.Common.Interfaces;

namespace Server.Configuration;

public class SettingsManager(IAppHelperService appHelperService)
{
    private readonly IAppHelperService _appHelperService = appHelperService;

    private readonly string _permanentSettingsPath =
        Path.Combine(appHelperService.PermanentDirectory, "appsettings.json");

    private readonly string _permanentEnvSettingsPath =
        Path.Combine(appHelperService.PermanentDirectory, $"appsettings.{appHelperService.Environment}.json");

    private readonly string _baseSettingsPath = Path.Combine(appHelperService.BaseDirectory, "appsettings.json");

    private readonly string _baseEnvSettingsPath = Path.Combine(appHelperService.BaseDirectory,
        $"appsettings.{appHelperService.Environment}.json");

    private readonly JsonSerializerOptions _serializerOptions = new() { WriteIndented = true };

    public bool HasSettings()
    {
        // Check if the permanent environment settings file exists
        if (File.Exists(_permanentEnvSettingsPath))
        {
            return true;
        }

        // Check if the base environment settings file exists
        if (File.Exists(_baseEnvSettingsPath))
        {
            // If a base environment file exists without its permanent copy, this reports no
            // settings even when the permanent general file exists, which makes LoadSettings try
            // to copy the environment file over.
            return false;
        }

        // Check if the permanent settings file exists
        var permanentResult = File.Exists(_permanentSettingsPath);

        return permanentResult;
    }

    public bool CopyBaseSettings()
    {
        // Seeding happens only for an installed app.
        if (!_appHelperService.IsInstalled) return false;

        if (!File.Exists(_baseSettingsPath) && !File.Exists(_baseEnvSettingsPath)) return false;
        // Nothing is copied when both permanent files already exist.
        if (File.Exists(_permanentSettingsPath) && File.Exists(_permanentEnvSettingsPath)) return false;

        try
        {
            // Copy appsettings.json
            if (File.Exists(_baseSettingsPath) && !File.Exists(_permanentSettingsPath))
            {
                // The existence checks keep File.Copy from hitting an existing target, since it is
                // not told to overwrite.
                File.Copy(_baseSettingsPath, _permanentSettingsPath);
            }

            // Copy appsettings.{Environment}.json
            if (File.Exists(_baseEnvSettingsPath) && !File.Exists(_permanentEnvSettingsPath))
            {
                File.Copy(_baseEnvSettingsPath, _permanentEnvSettingsPath);
            }

            // True means no copy failed, not that anything was copied. For example, it is true
            // when only the environment file is missing and no base environment file exists.
            return true;
        }
        catch
        {
            // Any IO error gives false, possibly after the first copy already succeeded.
            return false;
        }
    }

    public AppSettings LoadSettings()
    {
        // Check if the settings exists
        if (!HasSettings())
        {
            // Attempt to copy base settings if permanent settings do not exist
            CopyBaseSettings();
        }

        // HasSettings is checked again because the copy may have been skipped or failed, for
        // example when the app is not installed.
        if (!HasSettings())
        {
            return new AppSettings();
        }

        var sourcePath = _permanentEnvSettingsPath;
        if (!File.Exists(sourcePath)) sourcePath = _permanentSettingsPath;
        if (!File.Exists(sourcePath))
        {
            return new AppSettings();
        }

        var jsonContent = File.ReadAllText(sourcePath);
        // The default serializer options match property names case-sensitively and let malformed
        // JSON throw. A JSON null is replaced by defaults on the next line.
        var settings = JsonSerializer.Deserialize<AppSettings>(jsonContent);
        
        return settings ?? new AppSettings();
    }

    public void SaveSettings(AppSettings settings)
    {
        var jsonContent = JsonSerializer.Serialize(settings, _serializerOptions);
        var saveTarget = _permanentEnvSettingsPath;
        // If neither permanent file exists, the general file is created. Its directory must
        // already exist.
        if (!File.Exists(saveTarget)) saveTarget = _permanentSettingsPath;

        File.WriteAllText(saveTarget, jsonContent);
    }
}
