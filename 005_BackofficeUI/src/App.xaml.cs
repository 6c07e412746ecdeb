/*
 * Runs the back office as a single WPF process whose start-up is driven by connection events. Main
 * claims the per-directory lock, builds the static ServiceLocator and configures logging and
 * Velopack; only then does it construct App, whose constructor resolves its services from that
 * locator. OnStartup makes sure a host and port are set, then connects. From there IApiClient's
 * Connected and Disconnected events take over: OnConnected checks the server version once and
 * opens the login, and OnDisconnected shows a waiting dialog. Closing the main window ends the
 * session and reopens the login.
 */
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using Backoffice.Configuration;
using Backoffice.Infrastructure;
using Backoffice.UI.Dialogs;
using Backoffice.UI.ViewModels;
using Backoffice.UI.Views;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Serilog;
using Shared.Client.Enums;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.Helper;
using Shared.Client.Wpf.Windows;
using Shared.Common.Common;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Velopack;
using Velopack.NuGet;

namespace Backoffice.UI
{
    /// <summary>
    /// The back office's start: single instance, settings and connection dialog, Velopack, connect to the
    /// server, update check, login, then the main window (or the terminal window for a touch login).
    /// </summary>
    public partial class App : System.Windows.Application
    {
        /// <summary>
        /// Resolved from ServiceLocator in the constructor, so ServiceLocator.ServiceProvider must
        /// be set before new App() runs.
        /// </summary>
        private readonly IAppHelperService _appHelperService;
        private readonly ApiReleaseService _releaseService;
        private readonly IApiClient _apiClient;
        private readonly ILogger<Application> _logger;
        private readonly SessionManager _sessionManager;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// True while the login dialog is modal; this stops a repeated Connected event from opening
        /// a second login.
        /// </summary>
        private bool IsLoginWindowOpen { get; set; }
        /// <summary>
        /// Set once the version check has passed. Later connections skip the check, and
        /// OnDisconnected reads the flag to decide whether to wait.
        /// </summary>
        private bool _updateChecked;
        /// <summary>
        /// Non-null only while the lost-connection dialog is open. OnConnected closes it through
        /// DialogResult, and OnDisconnected will not open a second one.
        /// </summary>
        private ConnectionLostDialog? _connectionLostDialog;

        [STAThread]
        static void Main()
        {
            // The using declaration holds the lock for all of Main, so a second copy started from
            // the same application directory stops here.
            using var @lock = SingleInstanceLock.CreateForAppDirectory();

            if (!@lock.HasOwnership)
            {
                MessageBox.Show("Já existe uma instancia em execução.");
                return;
            }

            var services = new ServiceCollection();
            ServiceConfiguration.ConfigureServices(services);

            ServiceLocator.ServiceProvider = services.BuildServiceProvider();
            var appHelperService = ServiceLocator.GetRequiredService<IAppHelperService>();
            // Relative paths used from here on resolve against the base directory.
            Directory.SetCurrentDirectory(appHelperService.BaseDirectory);

            Log.Logger = new LoggerConfiguration()
                .MinimumLevel.Information()
                .WriteTo.File(Path.Join(appHelperService.LogsDirectory, "logfile.txt"), rollingInterval: RollingInterval.Day)
                .CreateLogger();

            // This logger serves only Main's catch block; the App instance takes its own logger
            // from the service provider.
            var loggerFactory = new LoggerFactory().AddSerilog();
            var logger = loggerFactory.CreateLogger<Application>();

            try
            {
                // An installed copy must run exactly its installed version; otherwise it stops
                // before any UI appears.
                if (appHelperService.IsInstalled && appHelperService.RuntimeVersion != appHelperService.InstalledVersion)
                {
                    MessageBox.Show($"Erro interno, differença de versões ({appHelperService.RuntimeVersion} - {appHelperService.InstalledVersion})");
                    return;
                }

                // Must run before App is created. OnRestarted sets the static _restarted flag,
                // which OnConnected reads to detect that an applied update still left the app
                // older than the server.
                VelopackApp.Build()
                    .SetAutoApplyOnStartup(false)
                    .OnRestarted((v) =>
                    {
                        _restarted = true;
                    })
                    .Run();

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
            // Both handlers only log. The dispatcher handler leaves e.Handled false, so WPF still
            // treats the exception as unhandled.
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
        /// This is async void, so failures must be caught inside; the catch logs, shows the message
        /// and shuts down.
        /// </summary>
        protected override async void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
                return;

            try
            {
                // With explicit shutdown, closing the configuration, login or lost-connection
                // dialog does not end the app. It ends only when Shutdown is called or the process
                // exits.
                ShutdownMode = ShutdownMode.OnExplicitShutdown;

                var settingsManager = ServiceLocator.GetRequiredService<SettingsManager>();
                AppSettings settings = settingsManager.LoadSettings();

                // A blank host or port 0 opens the configuration dialog. Cancelling ends the app;
                // otherwise host, port and terminal id are saved before connecting.
                if (string.IsNullOrWhiteSpace(settings.ApiHost) || settings.ApiPort == 0)
                {
                    var dialog = new ConfigurationDialog(ActivatorUtilities.CreateInstance<ConfigurationViewModel>(ServiceLocator.ServiceProvider, settings));
                    if (dialog.ShowDialog() != true || dialog.Result is null)
                    {
                        Current.Shutdown();
                        return;
                    }

                    settings.ApiHost = dialog.Result.ApiHost;
                    settings.ApiPort = dialog.Result.ApiPort;
                    settings.TerminalId = dialog.Result.TerminalId;

                    settingsManager.SaveSettings(settings);
                }

                // Report manager initialisation runs on the thread pool without being awaited, so
                // connecting does not wait for it; its errors are only logged.
                InitReportManager();

                // Until the first connection, wait with the lost-connection dialog, where the address can be changed.
                if (!await Connect(settings.ApiHost, settings.ApiPort))
                    await OnDisconnected();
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
        /// Returns true at once when already connected. The handlers are attached before
        /// connecting, so this attempt's Connected event reaches OnConnected. If the attempt fails,
        /// the reconnection task is started and false is returned, which makes OnStartup show the
        /// waiting dialog. Exceptions are shown and also give false.
        /// </summary>
        protected async Task<bool> Connect(string apiHost, int apiPort)
        {
            try
            {
                if (_apiClient.IsConnected)
                {
                    return true;
                }

                _apiClient.Connected += OnConnected;
                _apiClient.Disconnected += OnDisconnected;

                // The back office is not a terminal: it connects without a terminal id.
                await _apiClient.InitAsync(apiHost, apiPort, null);
                var result = await _apiClient.TryConnectAsync();
                if (!result)
                {
                    _apiClient.StartReconnectionTask();
                }
                return result;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        private async Task OnConnected()
        {
            try
            {
                // The check is handed to RunOnUIThreadAsync because it opens dialogs and windows.
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    _logger.LogInformation("OnConnected");

                    // Close the waiting dialog before the login opens, not after it.
                    if (_connectionLostDialog is not null)
                        _connectionLostDialog.DialogResult = true;

                    // Connections after a passed check only close the waiting dialog and keep the
                    // current session.
                    if (_updateChecked)
                        return;

                    var appVersion = _appHelperService.RuntimeVersion;

                    var serverVersionResponse = await _apiClient.Hub.Release_GetServerVersionAsync();

                    // An unparsable server version string makes the check throw.
                    if (!SemanticVersion.TryParse(serverVersionResponse.Version, out var serverVersion))
                    {
                        throw new Exception("Não foi possivel deserializar a versao");
                    }

                    // Check for updates in the server
                    if (appVersion < serverVersion)
                    {
                        // Example: running 1.2.0 against server 1.3.0 enters this branch. If
                        // Velopack has just restarted the app, the still-older version is treated
                        // as a failed update, so the app exits instead of downloading and
                        // restarting again.
                        if (_restarted)
                        {
                            MessageBox.Show("Falha na atualização.");
                            Shutdown();
                            Environment.Exit(0);
                        }

                        if (_appHelperService.IsInstalled)
                        {
                            var downloadUpdateHelper = new DownloadApplicationUpdateHelper(_releaseService);

                            // A null path means no package could be obtained, and the process
                            // exits.
                            var filePath = await downloadUpdateHelper.DownloadApplicationUpdateAsync();

                            if (filePath is null)
                            {
                                MessageBox.Show("Não foi possível obter atualização do servidor.");
                                Environment.Exit(0);
                                return;
                            }

                            var remoteUpdateInfo = VelopackAsset.FromZipPackageNoChecksum(new ZipPackage(filePath));
                            if (remoteUpdateInfo.Version is null)
                            {
                                MessageBox.Show("Erro: versão nula");
                                return;
                            }

                            // The UpdateManager is pointed at the downloaded package's full path,
                            // and ApplyUpdatesAndRestart applies that package and restarts the
                            // app.
                            var updateManager = new UpdateManager(Path.GetFullPath(filePath));
                            updateManager.ApplyUpdatesAndRestart(remoteUpdateInfo);
                            return;
                        }

                        // A copy that is not installed cannot update itself. In Development it
                        // exits; in any other environment it continues to the login after the
                        // warning.
                        MessageBox.Show("Versão desatualizada");
                        if (_appHelperService.Environment == RuntimeEnvironment.Development)
                        {
                            MessageBox.Show("Instalação inválida.");
                            Shutdown();
                            Environment.Exit(0);
                            return;
                        }
                    }

                    // Reached when no update is needed, or after the not-installed warning outside
                    // Development.
                    _updateChecked = true;

                    if (!_sessionManager.IsLoggedIn() && !IsLoginWindowOpen)
                    {
                        ShowLogin();
                    }
                });
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Unhandled exception");
                MessageBox.Show(ex.Message);
                Environment.Exit(0);
            }
        }

        private async Task OnDisconnected()
        {
            // Blocks in ShowDialog until OnConnected sets DialogResult true or the user closes the
            // dialog. Closing it counts as giving up and shuts the app down.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // Only a session in progress, or the first connection, waits for the server; the login window shows its own errors.
                if ((_updateChecked && !_sessionManager.IsLoggedIn()) || _connectionLostDialog is not null)
                    return Task.CompletedTask;

                _connectionLostDialog = ServiceLocator.GetRequiredService<ConnectionLostDialog>();
                // The dialog is owned by the main window only when that window is visible, so at
                // start-up it stands alone.
                if (MainWindow is { IsVisible: true })
                    _connectionLostDialog.Owner = MainWindow;

                var reconnected = _connectionLostDialog.ShowDialog() == true;
                _connectionLostDialog = null;

                if (!reconnected)
                {
                    Shutdown();
                }

                return Task.CompletedTask;
            });
        }

        private void ShowLogin()
        {
            var dialog = new LoginWindow(new LoginWindowViewModel([ApplicationMode.Backoffice], ApplicationMode.Backoffice));
            IsLoginWindowOpen = true;
            var showDialog = dialog.ShowDialog();
            IsLoginWindowOpen = false;
            // A cancelled or empty login ends the app. This is also how the app ends after the
            // main window closes, since MainWindow_Closed reopens the login.
            if (showDialog == null || showDialog == false || dialog.Result == null)
            {
                Current.Shutdown();
                return;
            }

            // The document screens take their series and location from the terminal named in the settings.
            var terminalId = Guid.TryParse(ServiceLocator.GetRequiredService<SettingsManager>().LoadSettings().TerminalId, out var id) ? id : (Guid?)null;
            // TerminalId from the settings is parsed as a Guid; a blank or malformed value starts
            // the session with a null terminal.
            _sessionManager.StartSession(dialog.Result.UserId, terminalId, dialog.Result.ApplicationMode, false);

            // The mode chosen at login picks the window: Backoffice opens MainWindow, and any
            // other mode opens TerminalWindow.
            if (dialog.Result.ApplicationMode == ApplicationMode.Backoffice)
            {
                MainWindow = ServiceLocator.GetRequiredService<MainWindow>();
            }
            else
            {
                MainWindow = ServiceLocator.GetRequiredService<TerminalWindow>();
            }

            MainWindow.Closing += MainWindow_Closing;
            MainWindow.Closed += MainWindow_Closed;
            MainWindow.Show();
        }

        private void MainWindow_Closing(object? sender, CancelEventArgs e)
        {
            // Close all windows without worrying about messages
            foreach (Window window in Current.Windows)
            {
                // Every window except the one closing is closed, dialogs included.
                if (window != sender)
                {
                    window.Close();
                }
            }
        }

        private void MainWindow_Closed(object? sender, EventArgs e)
        {
            // Ends the session before showing the login again, so the next login starts a fresh
            // session.
            _sessionManager.EndSession();
            ShowLogin();
        }

        /// <summary>
        /// Static because Main's Velopack callback sets it before any App instance exists.
        /// </summary>
        private static bool _restarted;
    }
}
