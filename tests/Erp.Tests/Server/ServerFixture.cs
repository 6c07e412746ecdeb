using System.Net;
using System.Net.Sockets;
using Data.Context.Interfaces;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using Server.Configuration;
using Shared.Client.Hubs;
using Shared.Client.Network;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.Events.Services;

namespace Erp.Tests.Server;

[CollectionDefinition(Name)]
public sealed class ServerCollection : ICollectionFixture<ServerFixture>
{
    public const string Name = "Server";
}

/// <summary>
/// The server as Program starts it: settings file in the data folder (ERP_DATA_ROOT -> a temp folder),
/// Program.BuildApp, migrations through IMigrationService, Kestrel on a free port; a Shared.Client
/// ApiClient connected to its hub and an HttpClient for its controllers.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    public string DataRoot { get; } = Path.Combine(Path.GetTempPath(), $"erp-server-tests-{Guid.NewGuid():N}");
    public int Port { get; private set; }
    public WebApplication App { get; private set; } = null!;
    public IAppHelperService AppHelper => App.Services.GetRequiredService<IAppHelperService>();
    public ApiClient Client { get; private set; } = null!;
    public IApiHub Hub => Client.Hub;
    public HttpClient Http { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        Environment.SetEnvironmentVariable(AppHelperService.DataRootVariable, DataRoot);

        // as Program.Main on a fresh data folder: default settings written, then loaded
        var settingsManager = new SettingsManager(new AppHelperService(ApplicationType.Server, false));
        var settings = global::Server.Program.DefaultSettings();
        settings.Api.Port = Port = FreePort();
        settingsManager.SaveSettings(settings);

        // the test host is the entry assembly: name the application so its controllers and views are found
        App = global::Server.Program.BuildApp(["--applicationName=Server"], settingsManager.LoadSettings());
        using (var scope = App.Services.CreateScope())
            scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
        await App.StartAsync();

        Client = await ConnectAsync(null);
        Http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{Port}") };
    }

    /// <summary>A client connected to the hub, as a terminal when terminalId is given.</summary>
    public async Task<ApiClient> ConnectAsync(Guid? terminalId, IApiHubClient? hubClient = null)
    {
        var client = new ApiClient(hubClient ?? new BaseApiHubClient(new EntityEventStore()), NullLogger<ApiClient>.Instance);
        await client.InitAsync("127.0.0.1", Port, terminalId);
        Assert.True(await client.TryConnectAsync(), "the hub refused the connection");
        return client;
    }

    public async Task DisposeAsync()
    {
        Http?.Dispose();
        if (Client != null) await Client.DisposeAsync();
        if (App != null)
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        try { Directory.Delete(DataRoot, true); } catch (IOException) { }
    }

    private static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
