using System.IO;
using System.Text.Json;
using Shared.Common.Interfaces;

namespace Backoffice.Configuration;

/// <summary>
/// Reads and writes the back office's appsettings.json in the permanent directory, which survives updates.
/// </summary>
public class SettingsManager(IAppHelperService appHelperService)
{
    private readonly string _settingsPath = Path.Combine(appHelperService.PermanentDirectory, "appsettings.json");

    private readonly JsonSerializerOptions _serializerOptions = new() { WriteIndented = true };

    public AppSettings LoadSettings()
    {
        if (!File.Exists(_settingsPath))
            return new AppSettings();

        var jsonContent = File.ReadAllText(_settingsPath);
        return JsonSerializer.Deserialize<AppSettings>(jsonContent) ?? new AppSettings();
    }

    public void SaveSettings(AppSettings settings)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(_settingsPath)!);
        File.WriteAllText(_settingsPath, JsonSerializer.Serialize(settings, _serializerOptions));
    }
}
