using System.Windows;
using Shared.Client.Interfaces;

namespace Backoffice.UI.Dialogs;

/// <summary>
/// Shown while the connection to the server is lost; closes itself once the client is connected again.
/// The user may leave the application instead.
/// </summary>
public partial class ConnectionLostDialog : Window
{
    private readonly IApiClient _apiClient;

    public ConnectionLostDialog(IApiClient apiClient)
    {
        InitializeComponent();
        _apiClient = apiClient;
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

    private void Exit_Click(object sender, RoutedEventArgs e)
    {
        DialogResult = false;
    }
}
