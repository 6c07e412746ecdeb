/*
 * Starts the WPF terminal client. Main takes a single-instance lock for the app directory, builds
 * the dependency container into ServiceLocator and sets up Serilog file logging. It stops when the
 * installed and running versions differ, and otherwise lets Velopack process its startup hooks
 * before running App. OnStartup applies pending database migrations, asks for host, port and
 * terminal id if any is missing, starts report initialisation in the background and connects to
 * the API. When the server answers, OnConnected compares versions and either applies a downloaded
 * update or syncs the local database and shows login. Closing the main window ends the session and
 * reopens login, so the app keeps running until it is shut down explicitly.
 */
using BarnEntry.Configuration;
using BarnEntry.Managers;
using BarnEntry.WPF.Infrastructure;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Serilog;
using SqlKata.Execution;
using Shared.Client.Enums;
using Shared.Client.Services;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.Dialogs;
using Shared.Client.Wpf.Helper;
using Shared.Client.Wpf.Windows;
using Shared.Common.Common;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using Velopack;
using Velopack.NuGet;
using Velopack.Windows;
using Shared.Common.Enums;

namespace BarnEntry.WPF
{

    /// <summary>
    /// Lógica interna para App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Resolved from ServiceLocator in the constructor, so Main must set
        /// ServiceLocator.ServiceProvider before creating App.
        /// </summary>
        private readonly IAppHelperService _appHelperService;
        private readonly ApiReleaseService _releaseService;
        private readonly IApiClient _apiClient;
        private readonly ILogger<Application> _logger;
        private readonly SessionManager _sessionManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// True only while ShowLogin's modal login dialog is open, so OnConnected does not open a
        /// second login after a reconnect.
        /// </summary>
        private bool IsLoginWindowOpen { get; set; }

        [STAThread]
        static void Main()
        {
            // The using declaration holds the lock until Main returns, which covers the whole
            // app.Run message loop. A second process in the same app directory gets no ownership
            // and exits.
            using var @lock = SingleInstanceLock.CreateForAppDirectory();

            if (!@lock.HasOwnership)
            {
                MessageBox.Show("\"Já existe uma instancia em execução.");
                return;
            }

            // The container must be built first, because the constructor, OnStartup and
            // UpgradeApplication all resolve services through the static ServiceLocator.
            var services = new ServiceCollection();
            ServiceConfiguration.ConfigureServices(services);

            ServiceLocator.ServiceProvider = services.BuildServiceProvider();
            var appHelperService = ServiceLocator.GetRequiredService<IAppHelperService>();
            // Moves the working directory to the app base directory, so relative paths resolve
            // there however the process was launched.
            Directory.SetCurrentDirectory(appHelperService.BaseDirectory);

            // Writes Information and above to a daily rolling log file under LogsDirectory. Entity
            // Framework Core categories are raised to Warning.
            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Information()
                .MinimumLevel.Override("Microsoft.EntityFrameworkCore", Serilog.Events.LogEventLevel.Warning)
                .WriteTo.File(Path.Join(appHelperService.LogsDirectory, "logfile.txt"), rollingInterval: RollingInterval.Day)
                .CreateLogger();

            // A local logger built directly on Serilog, for use inside Main before any App
            // instance exists.
            var loggerFactory = new LoggerFactory().AddSerilog();
            var logger = loggerFactory.CreateLogger<Application>();

            try
            {
                // The minimum level above is Information, so this block is skipped unless that
                // level is lowered.
                if (logger.IsEnabled(LogLevel.Debug))
                {
                    logger.LogDebug("IsInstalled: {IsInstalled}", appHelperService.IsInstalled);
                    logger.LogDebug("RuntimeVersion: {RuntimeVersion}", appHelperService.RuntimeVersion);
                    logger.LogDebug("InstalledVersion: {InstalledVersion}", appHelperService.InstalledVersion);
                }

                // A copy that is not installed skips this check. An installed copy whose running
                // version differs from its installed version stops here.
                if (appHelperService.IsInstalled && appHelperService.RuntimeVersion != appHelperService.InstalledVersion)
                {
                    MessageBox.Show($"Erro interno, differença de versões ({appHelperService.RuntimeVersion} - {appHelperService.InstalledVersion})");
                    return;
                }

                // Updates are not applied automatically at startup; OnConnected downloads and
                // applies them instead. OnRestarted sets _restarted, so a copy that is still
                // outdated after an update restart ends instead of updating again.
                VelopackApp.Build()
                    .SetAutoApplyOnStartup(false)
                    .OnFirstRun((v) =>
                    {

                    })
                    .OnBeforeUpdateFastCallback((v) =>
                    {

                    })
                    .OnAfterUpdateFastCallback((v) =>
                    {

                    })
                    .OnRestarted((v) =>
                    {
                        _restarted = true;
                    })
                    .Run();
                // InitializeComponent loads the App.xaml resources before Run starts the
                // dispatcher and raises OnStartup.
                var app = new App();
                app.InitializeComponent();
                app.Run();
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Unhandled exception");
                MessageBox.Show("Unhandled exception: " + ex.ToString());
            }
        }

        public App()
        {
            // Both handlers only log through the static Serilog logger. Neither marks the
            // exception as handled, so default unhandled-exception behaviour still applies.
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
            DispatcherUnhandledException += App_DispatcherUnhandledException;

            _releaseService = ServiceLocator.GetRequiredService<ApiReleaseService>();
            _appHelperService = ServiceLocator.GetRequiredService<IAppHelperService>();
            _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
            _logger = ServiceLocator.GetRequiredService<ILogger<Application>>();

            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Log.Error(e.Exception, "An unhandled UI exception occurred.");
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            Log.Error(e.ExceptionObject as Exception, "An unhandled exception occurred.");
        }

        protected override void OnExit(ExitEventArgs e)
        {
            Log.CloseAndFlush();

            base.OnExit(e);
        }

        /// <summary>
        /// This is async void because it overrides a framework method. Exceptions after an await
        /// land in the catch below and never reach the caller.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;

            try
            {
                // OnExplicitShutdown keeps the process alive while dialogs open and close before
                // any real main window exists, and while the main window is replaced on logout.
                // Exit paths therefore call Shutdown or Environment.Exit themselves.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;
                // Migrations run before any settings or connection work. On failure,
                // UpgradeApplication ends the process with exit code 1.
                UpgradeApplication();

                // Assigns an empty Window as MainWindow, so WPF does not promote the first dialog
                // shown before login to main window.
                MainWindow = new System.Windows.Window();

                var settingsManager = ServiceLocator.GetRequiredService<SettingsManager>();
                AppSettings settings = settingsManager.LoadSettings();

                // If host, port or terminal id is missing (for example ApiPort is 0), the
                // configuration dialog opens. Cancelling it, or getting no result, shuts the app
                // down; otherwise the three values are written back and saved.
                if (string.IsNullOrWhiteSpace(settings.ApiHost) || settings.ApiPort == 0 || string.IsNullOrWhiteSpace(settings.TerminalId))
                {
                    var dialog = new ConfigurationDialog(ActivatorUtilities.CreateInstance<ConfigurationViewModel>(ServiceLocator.ServiceProvider, settings));
                    if (dialog.ShowDialog() != true)
                    {
                        Current.Shutdown();
                        return;
                    }

                    var result = dialog.Result;

                    if (result is null)
                    {
                        Current.Shutdown();
                        return;
                    }

                    settings.ApiHost = result.ApiHost;
                    settings.ApiPort = result.ApiPort;
                    settings.TerminalId = result.TerminalId;

                    settingsManager.SaveSettings(settings);
                }

                InitReportManager();

                // TerminalId must parse as a Guid, or this throws into the catch below. If the
                // first connect fails, login is shown at once while the reconnection task keeps
                // trying. If it succeeds, OnConnected decides whether to show login.
                if (!await Connect(settings.ApiHost, settings.ApiPort, new Guid(settings.TerminalId)))
                {
                    ShowLogin();
                }
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "An unhandled exception occurred.");
                MessageBox.Show("Erro interno: " + ex.Message);
                Current.Shutdown();
            }
        }

        protected void InitReportManager()
        {
            // Runs report initialisation on a thread-pool thread so it does not block startup.
            // Errors are only logged, so the app runs on even if reports failed to initialise.
            Task.Run(() =>
            {
                try
                {
                    var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
                    reportManager.Init();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, nameof(InitReportManager));
                }
            });
        }

        /// <summary>
        /// Returns true at once if already connected. Otherwise it wires the connection events,
        /// initialises the client and tries one connect; on failure it starts background
        /// reconnection and returns false. Exceptions are shown to the user and reported as false.
        /// </summary>
        protected async Task<bool> Connect(string apiHost, int apiPort, Guid? terminalId)
        {
            try
            {
                if (_apiClient.IsConnected)
                {
                    return true;
                }

                _apiClient.Connected += OnConnected;
                _apiClient.Disconnected += OnDisconnected;

                await _apiClient.InitAsync(apiHost, apiPort, terminalId);
                var result = await _apiClient.TryConnectAsync();
                if (!result)
                {
                    _apiClient.StartReconnectionTask();
                }
                return result;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
                return false;
            }
        }

        private async Task OnConnected()
        {
            try
            {
                // Runs entirely on the UI thread, because every branch may show modal dialogs or
                // windows.
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    _logger.LogInformation("OnConnected");

                    // Runtime version
                    var appVersion = _appHelperService.RuntimeVersion;

                    var serverVersionResponse = await _apiClient.Hub.Release_GetServerVersionAsync();

                    // An unparseable server version throws, and the outer catch then logs it,
                    // shows it and exits the process.
                    if (!SemanticVersion.TryParse(serverVersionResponse.Version, out var serverVersion))
                    {
                        throw new Exception("Não foi possivel deserializar a versao");
                    }

                    // Check for updates in the server
                    if (appVersion < serverVersion)
                    {
                        // Still being outdated after an update restart means the update did not
                        // take effect, so the app stops instead of downloading again.
                        if (_restarted)
                        {
                            System.Windows.MessageBox.Show("Falha na atualização.");
                            Shutdown();
                            Environment.Exit(0);
                        }

                        if (_appHelperService.IsInstalled)
                        {
                            var downloadUpdateHelper = new DownloadApplicationUpdateHelper(_releaseService);

                            // A null path means nothing was obtained from the server, and the
                            // process exits.
                            var filePath = await downloadUpdateHelper.DownloadApplicationUpdateAsync();

                            if (filePath is null)
                            {
                                System.Windows.MessageBox.Show("Não foi possível obter atualização do servidor.");
                                Environment.Exit(0);
                                return;
                            }

                            // Reads the package version from the downloaded zip. UpdateManager
                            // gets the package's full path, applies the update and restarts the
                            // app, and the restart later raises OnRestarted.
                            var remoteUpdateInfo = VelopackAsset.FromZipPackageNoChecksum(new ZipPackage(filePath));
                            if (remoteUpdateInfo.Version is null)
                            {
                                System.Windows.MessageBox.Show("Erro: versão nula");
                                return;
                            }

                            var updateManager = new UpdateManager(Path.GetFullPath(filePath));
                            updateManager.ApplyUpdatesAndRestart(remoteUpdateInfo);
                        }
                        else
                        {
                            // A copy that is not installed cannot update itself, so it only warns.
                            // In the Development environment it also stops; in other environments
                            // it keeps running.
                            System.Windows.MessageBox.Show("Versão desatualizada");
                            if (_appHelperService.Environment == RuntimeEnvironment.Development)
                            {
                                System.Windows.MessageBox.Show("Instalação inválida.");
                                Shutdown();
                                Environment.Exit(0);
                                return;
                            }
                        }
                    }
                    else
                    {
                        var dbSyncManager = ServiceLocator.GetRequiredService<DBSyncManager>();

                        if (!_sessionManager.IsLoggedIn() && !IsLoginWindowOpen)
                        {
                            // The token source goes to the dialog. Because IsCancelable is false,
                            // the sync runs to completion before login is shown.
                            var cts = new CancellationTokenSource();
                            var progressDialog = TerminalGenericProgressDialog.Create((progress, token) =>
                            {
                                return dbSyncManager.SyncAll(progress, token);
                            }, cts);
                            progressDialog.Message = "A sincronizar base de dados...";
                            progressDialog.IsCancelable = false;
                            progressDialog.IsClosable = false;
                            progressDialog.ShowDialog();

                            ShowLogin();
                        }
                        else
                        {
                            // The task is discarded: when a session exists or login is already
                            // open, syncing runs in the background without blocking the UI.
                            _ = dbSyncManager.SyncAll();
                        }
                    }
                });
            }

            catch (Exception ex)
            {
                _logger.LogError(ex, "Unhandled exception");
                System.Windows.MessageBox.Show(ex.Message);
                Environment.Exit(0);
            }
        }

        private async Task OnDisconnected()
        {
            await Task.CompletedTask;
        }

        private void ShowLogin()
        {
            var settingsManager = ServiceLocator.GetRequiredService<SettingsManager>();
            AppSettings settings = settingsManager.LoadSettings();

            // Blocks on a modal login that offers only ApplicationMode.Process. A cancelled dialog
            // or an empty result shuts the app down.
            var dialog = new LoginWindow(new LoginWindowViewModel([ApplicationMode.Process], ApplicationMode.Process));
            IsLoginWindowOpen = true;
            var showDialog = dialog.ShowDialog();
            IsLoginWindowOpen = false;
            if (showDialog == null || showDialog == false || dialog.Result == null)
            {
                Current.Shutdown();
                return;
            }

            // Settings are reloaded here, so TerminalId must still parse as a Guid or this throws.
            var terminalId = Guid.Parse(settings.TerminalId);

            _sessionManager.StartSession(dialog.Result.UserId, terminalId, dialog.Result.ApplicationMode, true);
            // After a successful login, a new TerminalWindow from the container becomes
            // MainWindow.
            var mainWindow = ServiceLocator.GetRequiredService<TerminalWindow>();
            MainWindow = mainWindow;
            // These handlers make closing the main window act as a logout: other windows close,
            // the session ends and login reopens.
            MainWindow.Closing += MainWindow_Closing;
            MainWindow.Closed += MainWindow_Closed;
            MainWindow.Show();
        }

        private void MainWindow_Closing(object? sender, CancelEventArgs e)
        {
            // Close all windows without worrying about messages
            foreach (Window window in System.Windows.Application.Current.Windows)
            {
                if (window != sender)
                {
                    window.Close();
                }
            }
        }

        private void MainWindow_Closed(object? sender, System.EventArgs e)
        {
            // Ends the session and returns to the login dialog. Because shutdown is explicit, this
            // loop continues until login is cancelled.
            _sessionManager.EndSession();
            ShowLogin();
        }

        /// <summary>
        /// Apply database migrations if there any to be applied.
        /// </summary>
        private static void UpgradeApplication()
        {
            var logger = ServiceLocator.GetRequiredService<ILogger<Application>>();

            try
            {
                // The scoped AppDbContext is disposed when the method returns.
                using var scope = ServiceLocator.CreateScope();
                var dbContext = scope.ServiceProvider.GetRequiredService<AppDbContext>();

                var migrationsService = dbContext.GetService<IMigrator>();

                DatabaseFacade database = dbContext.Database;
                string? providerName = database.ProviderName; // e.g., "Microsoft.EntityFrameworkCore.SqlServer"
                System.Data.Common.DbConnection connection = database.GetDbConnection();      // SqlConnection instance
                string? connectionString = database.GetConnectionString();   // e.g., "Server=...;Initial Catalog=..."

                // Picks the SqlKata compiler from the last segment of the provider name: a name
                // ending in .SqlServer gives SqlServerCompiler and .Sqlite gives SqliteCompiler.
                // Any other provider throws into the catch below.
                string? compilerName = providerName?.Split('.').Last(); // "SqlServer" or "Sqlite"
                SqlKata.Compilers.Compiler compiler = compilerName switch
                {
                    "SqlServer" => new SqlKata.Compilers.SqlServerCompiler(),
                    "Sqlite" => new SqlKata.Compilers.SqliteCompiler(),
                    _ => throw new NotSupportedException($"No SqlKata compiler for {compilerName}")
                };

                var queryFactory = new SqlKata.Execution.QueryFactory(connection, compiler);

                // Remove lock from database.
                try
                {
                    // Deletes every row of __EFMigrationsLock through SqlKata on the context's own
                    // connection. Any error here, such as a missing table, is ignored so that
                    // migration still proceeds.
                    queryFactory.Query("__EFMigrationsLock").Delete();
                }
                catch { }

                var pendingMigrations = dbContext.Database.GetPendingMigrations();

                if (pendingMigrations.Any())
                {
                    // Applies each pending migration by name, one at a time, in the order EF Core
                    // reports them.
                    foreach (var migration in pendingMigrations)
                    {
                        migrationsService.Migrate(migration);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any failure is logged, shown to the user, and ends the process with exit code 1.
                logger.LogError(ex, "Erro ao atualizar a Base de Dados");
                System.Windows.MessageBox.Show("Erro ao atualizar a Base de Dados: " + ex.Message);
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Static because Velopack's OnRestarted callback runs in static Main before any App
        /// exists. OnConnected reads it.
        /// </summary>
        private static bool _restarted;
    }
}
