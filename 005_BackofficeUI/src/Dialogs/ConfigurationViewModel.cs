using Backoffice.Configuration;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.Dialogs;

/// <summary>
/// The back office's connection settings: server host and port, and the terminal id the document screens use.
/// RequestClose hands back the settings entered (null when cancelled).
/// </summary>
public partial class ConfigurationViewModel : ObservableObject
{
    public event Action<bool, AppSettings?>? RequestClose;

    [ObservableProperty]
    public partial string ApiHost { get; set; }

    [ObservableProperty]
    public partial string ApiPort { get; set; }

    [ObservableProperty]
    public partial string TerminalId { get; set; }

    [ObservableProperty]
    public partial string? ErrorMessage { get; set; }

    public ConfigurationViewModel(AppSettings settings)
    {
        ApiHost = settings.ApiHost;
        ApiPort = settings.ApiPort == 0 ? string.Empty : settings.ApiPort.ToString();
        TerminalId = settings.TerminalId;
    }

    [RelayCommand]
    private void Save()
    {
        if (string.IsNullOrWhiteSpace(ApiHost))
        {
            ErrorMessage = "Servidor inválido";
            return;
        }

        if (!int.TryParse(ApiPort, out var port) || port <= 0 || port > 65535)
        {
            ErrorMessage = "Porta inválida";
            return;
        }

        // The terminal may be left empty (none exists before the Terminals screen creates one).
        if (!string.IsNullOrWhiteSpace(TerminalId) && !Guid.TryParse(TerminalId, out _))
        {
            ErrorMessage = "Identificador do terminal inválido";
            return;
        }

        RequestClose?.Invoke(true, new AppSettings
        {
            ApiHost = ApiHost.Trim(),
            ApiPort = port,
            TerminalId = TerminalId?.Trim() ?? string.Empty
        });
    }

    [RelayCommand]
    private void Cancel() => RequestClose?.Invoke(false, null);
}
