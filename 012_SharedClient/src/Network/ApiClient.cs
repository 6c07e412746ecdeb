/*
 * Keeps one SignalR hub connection to the server. InitAsync builds it and drops any earlier one,
 * TryConnectAsync starts it, Hub exposes the typed server proxy, and the injected IApiHubClient
 * answers calls from the server. Hub and TryConnectAsync throw InvalidOperationException until
 * InitAsync has run. A lost link is handled two ways: the connection's own automatic reconnect,
 * and a background loop that retries TryConnectAsync every five seconds once the connection closes
 * with an error. Connected and Disconnected fire on each start, automatic reconnect, drop and
 * close, and a failing handler is logged without stopping the others.
 */
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Proxies;
using Shared.Common.Interfaces;

namespace Shared.Client.Network;

public class ApiClient : IApiClient, IAsyncDisposable
{
    /// <summary>
    /// The path the server maps ApiHub on (MapHub&lt;ApiHub&gt;(ApiClient.HubPath)). The terminal id travels as
    /// the query value TerminalId, read by ApiHub.OnConnectedAsync.
    /// </summary>
    public const string HubPath = "/hubs/api";

    /// <summary>
    /// Must match the query name the server reads the terminal id from; InitAsync appends it to the
    /// hub URL.
    /// </summary>
    public const string TerminalIdQueryKey = "TerminalId";

    /// <summary>
    /// The background loop waits this long between attempts, and ForeverRetryPolicy uses it after
    /// its first three retries.
    /// </summary>
    private static readonly TimeSpan ReconnectionInterval = TimeSpan.FromSeconds(5);

    private readonly IApiHubClient _apiHubClient;
    private readonly ILogger<ApiClient> _logger;
    /// <summary>
    /// Makes the completed-check and the start in StartReconnectionTask a single step, so
    /// concurrent callers cannot start two loops.
    /// </summary>
    private readonly object _reconnectionLock = new();

    private HubConnection? _connection;
    private IApiHub? _hub;
    private IDisposable? _clientRegistration;
    private Task? _reconnectionTask;

    public event Func<Task>? Connected;
    public event Func<Task>? Disconnected;

    public ApiClient(IApiHubClient apiHubClient, ILogger<ApiClient> logger)
    {
        _apiHubClient = apiHubClient;
        _logger = logger;
    }

    public IApiHub Hub => _hub ?? throw new InvalidOperationException("ApiClient: InitAsync was not called");

    public string Domain { get; private set; } = string.Empty;

    public int Port { get; private set; }

    public Guid? TerminalId { get; private set; }

    /// <summary>
    /// False before InitAsync and after disposal, because a null connection yields a null state.
    /// </summary>
    public bool IsConnected => _connection?.State == HubConnectionState.Connected;

    public async Task InitAsync(string host, int port, Guid? terminalId)
    {
        // Disposing first detaches the old connection's handlers and client registration, so its
        // closing neither raises Disconnected nor starts reconnection.
        await DisposeConnectionAsync();

        Domain = host;
        Port = port;
        TerminalId = terminalId;

        var url = $"http://{host}:{port}{HubPath}";
        if (terminalId.HasValue)
            url += $"?{TerminalIdQueryKey}={terminalId.Value}";

        // The connection is only built here; nothing is sent until TryConnectAsync calls
        // StartAsync.
        var connection = new HubConnectionBuilder()
            .WithUrl(url)
            .AddJsonProtocol(options =>
            {
                // entities hold back references (document -> lines -> document)
                options.PayloadSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles;
            })
            .WithAutomaticReconnect(new ForeverRetryPolicy())
            .Build();

        connection.Reconnecting += OnReconnecting;
        connection.Reconnected += OnReconnected;
        connection.Closed += OnClosed;

        // The returned handle is kept so the registration can be undone when this connection is
        // replaced or disposed.
        _clientRegistration = connection.ClientRegistration<IApiHubClientAutoGen>(_apiHubClient);
        _hub = connection.ServerProxy<IApiHub>();
        _connection = connection;
    }

    public async Task<bool> TryConnectAsync()
    {
        var connection = _connection ?? throw new InvalidOperationException("ApiClient: InitAsync was not called");

        if (connection.State == HubConnectionState.Connected)
            return true;

        // Connecting and Reconnecting return false at once and leave the attempt already under way
        // alone; only a Disconnected connection is started.
        if (connection.State != HubConnectionState.Disconnected)
            return false;

        try
        {
            await connection.StartAsync();
        }
        catch (Exception ex)
        {
            // A failed start is logged and reported as false, which leaves the connection
            // Disconnected so it can be started again.
            _logger.LogWarning(ex, "Could not connect to {Domain}:{Port}", Domain, Port);
            return false;
        }

        await RaiseAsync(Connected);
        return true;
    }

    public void StartReconnectionTask()
    {
        lock (_reconnectionLock)
        {
            // A loop that is still running is kept, so repeated calls while offline start at most
            // one loop.
            if (_reconnectionTask is { IsCompleted: false })
                return;

            _reconnectionTask = Task.Run(ReconnectAsync);
        }
    }

    private async Task ReconnectAsync()
    {
        // Stops once connected or once the connection has been disposed. If disposal happens
        // during the delay, TryConnectAsync throws, the catch logs it and the loop ends at the
        // next check. A false result, for example while Connecting, just waits another round.
        while (_connection != null && !IsConnected)
        {
            await Task.Delay(ReconnectionInterval);

            try
            {
                if (await TryConnectAsync())
                    return;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Reconnection attempt failed");
            }
        }
    }

    private async Task OnReconnecting(Exception? exception)
    {
        _logger.LogWarning(exception, "Connection lost, reconnecting");
        // Disconnected is raised as soon as automatic reconnection begins, not only when the
        // connection finally closes.
        await RaiseAsync(Disconnected);
    }

    private async Task OnReconnected(string? connectionId)
    {
        await RaiseAsync(Connected);
    }

    private async Task OnClosed(Exception? exception)
    {
        if (exception != null)
            _logger.LogWarning(exception, "Connection closed");

        await RaiseAsync(Disconnected);

        // closed by an error (not by InitAsync/DisposeAsync): keep trying
        if (exception != null)
            StartReconnectionTask();
    }

    private async Task RaiseAsync(Func<Task>? handlers)
    {
        if (handlers == null)
            return;

        // Each handler is awaited in turn. Invoking the multicast delegate directly would await
        // only the last handler's task, and an exception would skip the rest.
        foreach (var handler in handlers.GetInvocationList().Cast<Func<Task>>())
        {
            try
            {
                await handler();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Connection event handler failed");
            }
        }
    }

    private async Task DisposeConnectionAsync()
    {
        var connection = _connection;
        if (connection == null)
            return;

        // Fields are cleared before the await, so Hub, IsConnected and the reconnection loop stop
        // using this connection at once.
        _connection = null;
        _hub = null;
        _clientRegistration?.Dispose();
        _clientRegistration = null;

        connection.Reconnecting -= OnReconnecting;
        connection.Reconnected -= OnReconnected;
        connection.Closed -= OnClosed;
        await connection.DisposeAsync();
    }

    public async ValueTask DisposeAsync()
    {
        await DisposeConnectionAsync();
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Retries every few seconds for as long as the connection is lost.
    /// </summary>
    private sealed class ForeverRetryPolicy : IRetryPolicy
    {
        private static readonly TimeSpan[] Delays = [TimeSpan.Zero, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(5)];

        /// <summary>
        /// Retry 0 is immediate, retry 1 waits 2 s, retry 2 waits 5 s, and every later retry waits
        /// ReconnectionInterval. Because this never returns null, the automatic reconnect never
        /// gives up.
        /// </summary>
        public TimeSpan? NextRetryDelay(RetryContext retryContext)
            => retryContext.PreviousRetryCount < Delays.Length ? Delays[retryContext.PreviousRetryCount] : ReconnectionInterval;
    }
}
