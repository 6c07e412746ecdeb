using Shared.Common.Interfaces;

namespace Shared.Client.Interfaces;

/// <summary>
/// The client side of the SignalR hub: every Api*Service reaches the server through <see cref="Hub"/>.
/// </summary>
public interface IApiClient
{
    /// <summary>
    /// The generated IApiHub proxy over the current connection.
    /// </summary>
    IApiHub Hub { get; }

    string Domain { get; }

    int Port { get; }

    bool IsConnected { get; }

    event Func<Task>? Connected;

    event Func<Task>? Disconnected;

    /// <summary>
    /// Builds the connection to http://host:port/hubs/api (with ?TerminalId= when given) and registers the
    /// app's IApiHubClient for the server's calls. Does not connect: call <see cref="TryConnectAsync"/>.
    /// </summary>
    Task InitAsync(string host, int port, Guid? terminalId);

    Task<bool> TryConnectAsync();

    /// <summary>
    /// Keeps trying to connect in the background until the connection is up.
    /// </summary>
    void StartReconnectionTask();
}
