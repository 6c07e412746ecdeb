using System.Windows;
using Backoffice.Configuration;
using Shared.Client.Interfaces;

namespace Backoffice.UI.Dialogs;

/// <summary>
/// Shown while there is no connection to the server (lost, or not yet made at start); closes itself once the
/// client is connected again. The user may change the server's address, or leave the application instead.
/// </summary>
public partial class ConnectionLostDialog : Window
{
    private readonly IApiClient _apiClient;
    private readonly SettingsManager _settingsManager;

    public ConnectionLostDialog(IApiClient apiClient, SettingsManager settingsManager)
    {
        InitializeComponent();
        _apiClient = apiClient;
        _settingsManager = settingsManager;
        _apiClient.Connected += OnConnected;
        Closed += (_, _) => _apiClient.Connected -= OnConnected;
    }

    private Task OnConnected()
    {
        return Dispatcher.InvokeAsync(() =>
        {
            if (IsVisible)
                DialogResult = true;
        }).Task;
    }

    private async void Configure_Click(object sender, RoutedEventArgs e)
    {
        var settings = _settingsManager.LoadSettings();
        var dialog = new ConfigurationDialog(new ConfigurationViewModel(settings)) { Owner = this };
        if (dialog.ShowDialog() != true || dialog.Result is null)
            return;

        settings.ApiHost = dialog.Result.ApiHost;
        settings.ApiPort = dialog.Result.ApiPort;
        settings.TerminalId = dialog.Result.TerminalId;
        _settingsManager.SaveSettings(settings);

        try
        {
            // The back office is not a terminal: it connects without a terminal id.
            await _apiClient.InitAsync(settings.ApiHost, settings.ApiPort, null);
            if (!await _apiClient.TryConnectAsync())
                _apiClient.StartReconnectionTask();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message);
        }
    }

    private void Exit_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }
}
