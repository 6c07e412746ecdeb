using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using BarnEntry.Configuration;
using BarnEntry.Managers;
using BarnEntry.Services;
using Data.Context.DbContexts;
using Erp.Tests.Data;
using Erp.Tests.Server;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.DB.Interfaces;

// not Erp.Tests.Terminal: that namespace would hide the entity Terminal from the other Erp.Tests namespaces
namespace Erp.Tests.TerminalSync;

/// <summary>
/// The barn terminal's DBSyncManager against the server the Server tests start (ServerFixture), with the
/// terminal's services from BarnEntry's own ServiceConfiguration and its local SQLite file upgraded as App does.
/// (The production-run and quick-movement view models live in the WPF project 013 and are not tested here.)
/// </summary>
[Collection(ServerCollection.Name)]
public class TerminalSyncTests(ServerFixture server)
{
    /// <summary>The terminal program up to its sync: services, settings, local database upgrade, connect.</summary>
    private sealed class TerminalApp : IAsyncDisposable
    {
        private readonly ServiceProvider _services;
        public string DataRoot { get; } = Path.Combine(Path.GetTempPath(), $"erp-terminal-tests-{Guid.NewGuid():N}");

        public TerminalApp(int port, Guid terminalId)
        {
            var services = new ServiceCollection();
            BarnEntry.Infrastructure.ServiceConfiguration.ConfigureServices(services);
            _services = services.BuildServiceProvider();

            // the terminal's folders under its own data root (the variable is read once, when the helper is made)
            var previous = Environment.GetEnvironmentVariable(AppHelperService.DataRootVariable);
            Environment.SetEnvironmentVariable(AppHelperService.DataRootVariable, DataRoot);
            try { Get<IAppHelperService>(); }
            finally { Environment.SetEnvironmentVariable(AppHelperService.DataRootVariable, previous); }

            Get<SettingsManager>().SaveSettings(new AppSettings { ApiHost = "127.0.0.1", ApiPort = port, TerminalId = terminalId.ToString() });

            // App.UpgradeApplication: one IMigrator.Migrate per pending migration
            using var scope = _services.CreateScope();
            var dbContext = scope.ServiceProvider.GetRequiredService<AppDbContext>();
            var migrator = dbContext.GetService<IMigrator>();
            foreach (var migration in dbContext.Database.GetPendingMigrations())
                migrator.Migrate(migration);
        }

        public T Get<T>() where T : notnull => _services.GetRequiredService<T>();

        public T Local<T>(Func<IServiceProvider, T> read)
        {
            using var scope = _services.CreateScope();
            return read(scope.ServiceProvider);
        }

        /// <summary>App.Connect with the saved settings.</summary>
        public async Task<bool> ConnectAsync(int? port = null)
        {
            var settings = Get<SettingsManager>().LoadSettings();
            var client = Get<IApiClient>();
            await client.InitAsync(settings.ApiHost, port ?? settings.ApiPort, Guid.Parse(settings.TerminalId));
            return await client.TryConnectAsync();
        }

        public async ValueTask DisposeAsync()
        {
            if (Get<IApiClient>() is IAsyncDisposable client) await client.DisposeAsync();
            await _services.DisposeAsync();
            Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
            try { Directory.Delete(DataRoot, true); } catch (IOException) { }
        }
    }

    private record Setup(Guid TerminalId, Guid SeriesId, Guid WarehouseId, Guid ProductId, UOM Unit, Guid ClosedId, Guid CentreId);

    /// <summary>On the server: a packing centre with a warehouse, a series, a product, an egg grader and the terminal
    /// that works there, with the warehouse as its quick location.</summary>
    private async Task<Setup> SetUpServerAsync()
    {
        var hub = server.Hub;
        var tag = Guid.NewGuid().ToString("N")[..6].ToUpperInvariant();
        var seriesId = await hub.Series_AddAsync(new Series { Code = $"T{tag}", Name = "Série terminal", IsActive = true });
        var portugal = await hub.Country_FindByIso2Async("PT");
        var centreId = await hub.Location_AddAsync(new Location { Code = $"C{tag}", Name = "Centro", TypeId = LocationType.PackingCentreId, CountryId = portugal!.Id, IsActive = true });
        var warehouseId = await hub.Location_AddAsync(new Location { Code = $"W{tag}", Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = centreId, IsActive = true });
        var productId = await hub.Product_AddAsync(new Product
        {
            Reference = $"P{tag}", Name = "Caixa", GTIN = "", Barcode = "", AltReference = "", UOMId = UOM.BaseUnitId,
            ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });
        var graderId = await hub.EggGrader_AddAsync(new EggGrader
        {
            Code = $"G{tag}", Name = "Classificadora", NumTracks = 2, PackingCenterLocationId = centreId,
            EggGraderTypeId = (await hub.EggGraderType_GetAllAsync()).First().Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
        var terminalId = await hub.Terminal_AddAsync(new Terminal
        {
            Code = $"B{tag}", Name = "Balança", TerminalTypeId = TerminalType.FixedId, SeriesId = seriesId, LocationId = warehouseId, IsActive = true,
            EggGraderId = graderId, TerminalQuickLocations = [new TerminalQuickLocation { LocationId = warehouseId }]
        });
        var unit = (await hub.UOM_FindByIdAsync(UOM.BaseUnitId))!;
        var closedId = (await hub.DocumentStatus_GetAllAsync()).Single(s => s.Code == "closed").Id!.Value;
        return new Setup(terminalId, seriesId, warehouseId, productId, unit, closedId, centreId);
    }

    private static Task<Guid> SaveLocalDocumentAsync(TerminalApp terminal, Setup s, decimal quantity) =>
        terminal.Local(sp => sp.GetRequiredKeyedService<IDocumentService>("DB")
            .SaveDocumentAsync(DataLayer.StockIn(s.SeriesId, s.ClosedId, s.WarehouseId, s.ProductId, s.Unit, quantity)));

    // SyncAll brings the server's master data (the terminal with its egg grader and quick locations, the report
    // layouts with their content) and its documents into the local file; a document saved on the terminal goes to the
    // server through IDocumentSynchronizer
    [Fact]
    public Task SyncAll_pulls_server_data_and_a_local_document_is_pushed() => OnUiThread(async () =>
    {
        var s = await SetUpServerAsync();
        var remoteId = await server.Hub.Document_SaveDocumentAsync(DataLayer.StockIn(s.SeriesId, s.ClosedId, s.WarehouseId, s.ProductId, s.Unit, 7));
        byte[] layout = "<Report/>"u8.ToArray();
        var report = (await server.Hub.ReportFile_AddAsync(new ReportFile { Name = $"Guia {s.TerminalId:N}", ReportTypeId = "documents" }))!;
        report.Content = layout;
        await server.Hub.ReportFile_UpdateAsync(report);
        await using var terminal = new TerminalApp(server.Port, s.TerminalId);

        Assert.True(await terminal.ConnectAsync());
        await terminal.Get<DBSyncManager>().SyncAll();

        var local = (await terminal.Local(sp => sp.GetRequiredService<ITerminalRepository>().FindByIdAsync(s.TerminalId,
            ["EggGrader.PackingCenterLocation", "TerminalQuickLocations"])))!;
        Assert.Equal(s.SeriesId, local.SeriesId);
        Assert.Equal(s.CentreId, local.EggGrader!.PackingCenterLocation!.Id);
        Assert.Equal(s.WarehouseId, Assert.Single(local.TerminalQuickLocations!).LocationId);
        Assert.Equal(layout, (await terminal.Get<IReportFileService>().FindByIdAsync(report.Id, includeContent: true))!.Content);
        await terminal.Get<DBSyncManager>().SyncAll();
        Assert.NotNull(await terminal.Local(sp => sp.GetRequiredService<IProductRepository>().FindByIdAsync(s.ProductId)));
        var pulled = await terminal.Local(sp => sp.GetRequiredKeyedService<IDocumentService>("DB").FindByIdAsync(remoteId, ["DocumentLines"]));
        Assert.Equal(7, Assert.Single(pulled!.DocumentLines!).Quantity);

        var localId = await SaveLocalDocumentAsync(terminal, s, 3);
        Assert.Null(await server.Hub.Document_FindByIdAsync(localId));
        Assert.True(await terminal.Get<IDocumentSynchronizer>().TrySyncDocument(localId));
        var pushed = await server.Hub.Document_FindByIdAsync(localId, ["DocumentLines.DocumentLineAllocations"]);
        Assert.Equal(3, Assert.Single(Assert.Single(pushed!.DocumentLines!).DocumentLineAllocations!).Quantity);
    });

    // the error path: with the server unreachable the per-document sync answers false and keeps the
    // document; on reconnecting, the full sync (Connected -> SyncAll) sends it
    [Fact]
    public Task Offline_document_is_not_synced_until_the_terminal_reconnects() => OnUiThread(async () =>
    {
        var s = await SetUpServerAsync();
        await using var terminal = new TerminalApp(server.Port, s.TerminalId);
        Assert.True(await terminal.ConnectAsync());
        await terminal.Get<DBSyncManager>().SyncAll();

        Assert.False(await terminal.ConnectAsync(ClosedPort()));
        var localId = await SaveLocalDocumentAsync(terminal, s, 5);
        Assert.False(await terminal.Get<IDocumentSynchronizer>().TrySyncDocument(localId));
        Assert.Null(await server.Hub.Document_FindByIdAsync(localId));

        Assert.True(await terminal.ConnectAsync());
        Assert.NotNull(await server.Hub.Document_FindByIdAsync(localId));
    });

    /// <summary>
    /// Runs the terminal's work on one thread, as App runs it on the WPF dispatcher: SyncAll's parallel steps share
    /// the singleton DBSyncManager's one DbContext and rely on their continuations coming back to that thread.
    /// </summary>
    private static Task OnUiThread(Func<Task> work)
    {
        var done = new TaskCompletionSource();
        var thread = new Thread(() =>
        {
            var queue = new BlockingCollection<(SendOrPostCallback Callback, object? State)>();
            SynchronizationContext.SetSynchronizationContext(new QueueContext(queue));
            var task = work();
            task.ContinueWith(_ => queue.CompleteAdding(), TaskScheduler.Default);
            foreach (var (callback, state) in queue.GetConsumingEnumerable()) callback(state);
            if (task.Exception != null) done.SetException(task.Exception.InnerExceptions);
            else done.SetResult();
        }) { IsBackground = true };
        thread.Start();
        return done.Task;
    }

    private sealed class QueueContext(BlockingCollection<(SendOrPostCallback, object?)> queue) : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object? state)
        {
            try { queue.Add((d, state)); }
            catch (InvalidOperationException) { ThreadPool.QueueUserWorkItem(_ => d(state)); } // the work has ended
        }
    }

    private static int ClosedPort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }
}
