using Shared.Client.Interfaces;

namespace Server.Client.Services;

/// <summary>
/// What the layout shares with the pages: the text read by the scanner into the hidden input (OnTextInputAction),
/// the busy overlay (BeginBusy), the hub connection state (IsConnected, Connected) and the terminal the device works as.
/// </summary>
public class LayoutService
{
    private readonly IApiClient _apiClient;
    private int _busyCount;

    public LayoutService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>A scanned (or typed) code, raised by MainLayout when the hidden input gets Enter.</summary>
    public event Action<string>? OnTextInputAction;

    /// <summary>Raised when the busy state turns on or off.</summary>
    public event Action? BusyChanged;

    /// <summary>Raised when the user picks another terminal on the start page.</summary>
    public event Func<Guid, Task>? TerminalChangeRequested;

    public bool IsConnected => _apiClient.IsConnected;

    /// <summary>Raised each time the hub connection comes up (first connect and every reconnect).</summary>
    public event Func<Task>? Connected
    {
        add => _apiClient.Connected += value;
        remove => _apiClient.Connected -= value;
    }

    public bool IsBusy => _busyCount > 0;

    public void RaiseTextInput(string text)
    {
        OnTextInputAction?.Invoke(text);
    }

    /// <summary>Shows the busy overlay until the returned scope is disposed.</summary>
    public IDisposable BeginBusy()
    {
        if (Interlocked.Increment(ref _busyCount) == 1)
        {
            BusyChanged?.Invoke();
        }

        return new BusyScope(this);
    }

    private void EndBusy()
    {
        if (Interlocked.Decrement(ref _busyCount) == 0)
        {
            BusyChanged?.Invoke();
        }
    }

    public async Task ChangeTerminalAsync(Guid terminalId)
    {
        if (TerminalChangeRequested != null)
        {
            await TerminalChangeRequested.Invoke(terminalId);
        }
    }

    private sealed class BusyScope(LayoutService owner) : IDisposable
    {
        private int _disposed;

        public void Dispose()
        {
            if (Interlocked.Exchange(ref _disposed, 1) == 0)
            {
                owner.EndBusy();
            }
        }
    }
}
