using System.Text.Json.Serialization;
using Data.Context.Interfaces;
using Microsoft.AspNetCore.SignalR;
using Serilog;
using Serilog.Events;
using Server.Configuration;
using Server.HubFilters;
using Server.Hubs;
using Server.Infrastructure;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Velopack;
using Velopack.Locators;

namespace Server;

public static class Program
{
    /// <summary>
    /// The path ApiHub is mapped on; the clients' ApiClient (Shared.Client.Network.ApiClient.HubPath) connects to the same.
    /// </summary>
    public const string HubPath = "/hubs/api";

    public static async Task<int> Main(string[] args)
    {
        // Velopack's install/update hooks run first and may end the process.
        VelopackApp.Build().Run();

        var locator = VelopackLocator.CreateDefaultForPlatform();
        IAppHelperService appHelperService = new AppHelperService(ApplicationType.Server,
            locator.CurrentlyInstalledVersion != null, locator.CurrentlyInstalledVersion);

        Log.Logger = new LoggerConfiguration()
            .MinimumLevel.Information()
            .MinimumLevel.Override("Microsoft", LogEventLevel.Warning)
            .WriteTo.Console()
            .WriteTo.File(Path.Combine(appHelperService.LogsDirectory, "server-.txt"),
                rollingInterval: RollingInterval.Day, retainedFileCountLimit: 31)
            .CreateLogger();

        try
        {
            var settingsManager = new SettingsManager(appHelperService);
            if (!settingsManager.HasSettings())
            {
                // first start on this data folder: SQLite in the data directory
                Directory.CreateDirectory(appHelperService.PermanentDirectory);
                settingsManager.SaveSettings(DefaultSettings());
                Log.Information("Wrote default settings to {Directory}", appHelperService.PermanentDirectory);
            }
            var settings = settingsManager.LoadSettings();
            if (!settings.Database.IsValid() || !settings.Api.IsValid())
            {
                Log.Error("No valid settings in {Directory} (appsettings.json: Database.Provider \"sqlite\" with Sqlite.FilePath, or \"sqlserver\"; Api.Port)",
                    appHelperService.PermanentDirectory);
                return 1;
            }

            var app = BuildApp(args, settings);

            // The database is created or brought up to date before the server takes calls.
            using (var scope = app.Services.CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<IMigrationService>().ApplyPendingMigrations();
            }

            Log.Information("Server {Version} listening on port {Port}", appHelperService.RuntimeVersion, settings.Api.Port);
            await app.RunAsync();
            return 0;
        }
        catch (Exception ex)
        {
            Log.Fatal(ex, "Server stopped");
            return 1;
        }
        finally
        {
            await Log.CloseAndFlushAsync();
        }
    }

    public static AppSettings DefaultSettings() => new()
    {
        Database = new DatabaseSettings
        {
            Provider = "sqlite",
            Sqlite = new SqliteSettings { FilePath = "Server.db" }
        },
        Api = new ApiSettings { Port = 5000 }
    };

    public static WebApplication BuildApp(string[] args, AppSettings settings)
    {
        var builder = WebApplication.CreateBuilder(args);

        builder.Logging.ClearProviders();
        ServiceConfiguration.ConfigureServices(builder.Services);

        builder.WebHost.ConfigureKestrel(options => options.ListenAnyIP(settings.Api.Port));

        builder.Services.AddControllersWithViews();
        builder.Services
            .AddSignalR(options =>
            {
                // PrintServer_* waits inside a hub call for a terminal's answer (client result)
                options.MaximumParallelInvocationsPerClient = 4;
                // report files travel with their content
                options.MaximumReceiveMessageSize = 64 * 1024 * 1024;
                options.EnableDetailedErrors = true;
                options.AddFilter<ActiveUserFilter>();
            })
            .AddJsonProtocol(options =>
            {
                // entities hold back references (document -> lines -> document), as on the client
                options.PayloadSerializerOptions.ReferenceHandler = ReferenceHandler.IgnoreCycles;
            });
#if SERVER_CLIENT
        // the client's files (wwwroot, _framework, _content) are served from the build output in every environment
        builder.WebHost.UseStaticWebAssets();
        builder.Services.AddRazorComponents()
            .AddInteractiveWebAssemblyComponents();
#endif

        var app = builder.Build();

#if SERVER_CLIENT
        // the web client lives under /scan-terminal (App's <base href>): its own branch, where its assets and pages
        // keep their root paths ("/" there is the client's Index page, "/" outside is HomeController)
        app.Map("/scan-terminal", scanTerminal =>
        {
            scanTerminal.UseRouting();
            scanTerminal.UseAntiforgery();
            scanTerminal.UseEndpoints(endpoints =>
            {
                endpoints.MapStaticAssets();
                endpoints.MapRazorComponents<Server.Components.App>()
                    .AddInteractiveWebAssemblyRenderMode()
                    .AddAdditionalAssemblies(typeof(Server.Client.Routes).Assembly);
            });
        });
#endif
        app.UseStaticFiles();
        app.UseRouting();
        app.MapControllers();
        app.MapHub<ApiHub>(HubPath);

        return app;
    }
}
