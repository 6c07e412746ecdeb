/*
 * Backs the main back-office window: it loads the logged-in user and company into a status string,
 * exposes toolkit-generated commands that open tool windows, and arranges or closes the other open
 * windows. InitializeAsync needs the session's user id and must finish before VersionString and
 * IsSuperUser reflect that user. Most menu commands go through ShowSingletonWindow, which reuses
 * an open window of the requested type or creates one owned by the public Window field. The same
 * Window field is left out of the cascade, maximize and close-all commands, so it has to hold the
 * main window for those commands to spare it. System commands call the server through the injected
 * API and release services and report back through the message dialog service.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class MainWindowVM : ObservableObject
{
    #region CONSTRUCTOR

    /// <summary>
    /// Only stores the injected services in readonly fields; no service is called until
    /// InitializeAsync or a command runs. The logger is typed to MainWindow but kept as a plain
    /// ILogger.
    /// </summary>
    public MainWindowVM(IApiClient apiClient, IAppHelperService appHelperService, ICompanyService companyService,
        ILogger<MainWindow> logger, IMessageDialogService messageDialogService, ApiReleaseService releaseService,
        SessionManager sessionManager, IUserService userService)
    {
        this._apiClient = apiClient;
        this._appHelperService = appHelperService;
        this._companyService = companyService;
        this._logger = logger;
        this._messageDialogService = messageDialogService;
        this._releaseService = releaseService;
        this._sessionManager = sessionManager;
        this._userService = userService;
    }

    #endregion CONSTRUCTOR

    #region EVENTS

    /// <summary>
    /// Raised only by ExitClick; the view model does not close any window itself, so whatever
    /// subscribes decides how to close. With no subscriber the exit command does nothing.
    /// </summary>
    public event Action RequestClose;

    #endregion EVENTS

    #region METHODS

    /// <summary>
    /// Precondition is a logged-in session: without a user id, or when the id matches no user, it
    /// throws and the exception goes to the caller. Nothing is assigned until the user lookup
    /// succeeds.
    /// </summary>
    public async Task InitializeAsync()
    {
        if (!this._sessionManager.UserId.HasValue)
            throw new Exception("User is not logged in. Cannot initialize MainWindow.");

        var user = await this._userService.FindByIdAsync(this._sessionManager.UserId.Value) ??
                   throw new Exception("User not found. Cannot initialize MainWindow.");

        // IsSuperUser is set only when the username is exactly "sa" (case-sensitive string
        // equality) and is never set back to false here.
        if (user.Username == "sa") this.IsSuperUser = true;

        var company = await this._companyService.GetAsync();

        // Combines the runtime version, the user's display name and the company name into one line
        // with Portuguese labels, separated by padded vertical bars.
        this.VersionString =
            $"Gestovo v{this._appHelperService.RuntimeVersion}    |    Utilizador: {user.Name}    |    Empresa: {company.Name}";
    }

    // Generic singleton helper (bring existing instance to foreground, or create and show)
    private void ShowSingletonWindow<T>() where T : Window, new()
    {
        // OfType also matches subclasses of T, so any open window of T or a derived type counts as
        // the existing instance.
        var existing = Application.Current.Windows.OfType<T>().FirstOrDefault();
        if (existing != null)
        {
            // A minimized window is restored first, because Activate alone would leave it
            // minimized on the taskbar.
            if (existing.WindowState == WindowState.Minimized) existing.WindowState = WindowState.Normal;

            existing.Activate();
            return;
        }

        // Owner is set before Show, so the new window stays above the main window and minimizes
        // with it; if Window is still null, the new window has no owner.
        var win = new T { Owner = Window };
        win.Show();
    }

    /// <summary>
    /// Variant for windows that need constructor arguments, as in ShowProductionRuns. The factory
    /// runs only when no window of type T is open, so an existing window keeps its original view
    /// model.
    /// </summary>
    private void ShowSingletonWindow<T>(Func<T> windowFactory) where T : Window
    {
        // If an instance of the specified window type already exists, bring it to the foreground.
        var existing = Application.Current.Windows.OfType<T>().FirstOrDefault();
        if (existing != null)
        {
            if (existing.WindowState == WindowState.Minimized)
                existing.WindowState = WindowState.Normal;

            existing.Activate();
            return;
        }

        // Create a new instance using the provided factory.
        var win = windowFactory();
        win.Owner = Window;
        win.Show();
    }

    #endregion METHODS

    #region PROPERTIES

    /// <summary>
    /// Plain public field, not an observable property. It supplies the Owner for new windows and is
    /// the one window the window-control commands leave alone.
    /// </summary>
    public Window Window;

    /// <summary>
    /// The toolkit generates a VersionString property from this field that raises change
    /// notifications; InitializeAsync writes it.
    /// </summary>
    [ObservablePropertyAttribute]
    private string _VersionString = string.Empty;

    public ObservableCollection<TabItem> Tabs { get; set; } = new();

    [ObservablePropertyAttribute] private TabItem _SelectedTab;

    /// <summary>
    /// The generated property is IsSuperUser (the leading lowercase letter is capitalized); it only
    /// becomes true in InitializeAsync.
    /// </summary>
    [ObservablePropertyAttribute] private bool isSuperUser;

    #region COMMANDS

    #region GESTÃO LOGÍSTICA COMMANDS

    #region CONSULTAS & INFO COMMANDS

    /// <summary>
    /// Each RelayCommand method gets a generated ICommand property named after it with a Command
    /// suffix, for example ShowOrderFulfillmentInquiryCommand, which the view binds to. Each of
    /// these bodies only delegates to the singleton helper.
    /// </summary>
    [RelayCommand]
    public void ShowOrderFulfillmentInquiry()
    {
        ShowSingletonWindow<OrderFulfillmentInquiryWindow>();
    }

    [RelayCommand]
    public void ShowValidityRiskIndex()
    {
        ShowSingletonWindow<ValidityRiskIndexWindow>();
    }

    [RelayCommand]
    public void ShowLowStockProductIndex()
    {
        ShowSingletonWindow<LowStockProductIndexWindow>();
    }

    [RelayCommand]
    public void ShowStockCoverageIndex()
    {
        ShowSingletonWindow<StockCoverageIndexWindow>();
    }

    [RelayCommand]
    public void ShowPendingCollectionsTransport()
    {
        ShowSingletonWindow<PendingCollectionsTransportWindow>();
    }

    [RelayCommand]
    public void ShowProductionRequirementsConsult()
    {
        ShowSingletonWindow<ProductionRequirementsConsultWindow>();
    }

    #endregion CONSULTAS & INFO COMMANDS

    #endregion GESTÃO LOGÍSTICA COMMANDS

    #region GESTÃO AVÍCOLA COMMANDS

    /// <summary>
    /// Poultry commands follow the same pattern: repeated clicks bring the already open window to
    /// the front instead of opening a second copy.
    /// </summary>
    [RelayCommand]
    public void ShowEggCollectionOverview()
    {
        ShowSingletonWindow<EggCollectionOverviewWindow>();
    }

    [RelayCommand]
    public void ShowProductionReconciliation()
    {
        ShowSingletonWindow<ProductionReconciliationWindow>();
    }

    [RelayCommand]
    public void ShowProductionMassBalance()
    {
        ShowSingletonWindow<ProductionMassBalanceWindow>();
    }

    [RelayCommand]
    public void ShowEggGraderReconciliation()
    {
        ShowSingletonWindow<EggGraderReconciliationWindow>();
    }

    [RelayCommand]
    public void ShowEggGraderMassBalanceReconciliation()
    {
        ShowSingletonWindow<EggGraderMassBalanceReconciliationWindow>();
    }

    [RelayCommand]
    public void ShowEggProductionReconciliation()
    {
        ShowSingletonWindow<EggProductionReconciliationWindow>();
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation1()
    {
        ShowSingletonWindow<ProductionMassBalanceReconciliation1Window>();
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation2()
    {
        ShowSingletonWindow<ProductionMassBalanceReconciliation2Window>();
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation3()
    {
        ShowSingletonWindow<ProductionMassBalanceReconciliation3Window>();
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation4()
    {
        ShowSingletonWindow<ProductionMassBalanceReconciliation4Window>();
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation5()
    {
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation6()
    {
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation7()
    {
    }

    [RelayCommand]
    public void ShowProductionMassBalanceReconciliation8()
    {
        ShowSingletonWindow<ProductionMassBalanceReconciliation8Window>();
    }


    #endregion GESTÃO AVÍCOLA COMMANDS

    #region WINDOW COMMANDS

    /// <summary>
    /// Only raises RequestClose; the other open windows are not closed here.
    /// </summary>
    [RelayCommand]
    public void ExitClick()
    {
        this.RequestClose?.Invoke();
    }

    #endregion WINDOW COMMANDS

    #region REPORTS COMMANDS

    /// <summary>
    /// The command name and the window type differ here: ShowStockLevelsCommand opens
    /// StockLevelIndexWindow.
    /// </summary>
    [RelayCommand]
    public void ShowStockLevels()
    {
        ShowSingletonWindow<StockLevelIndexWindow>();
    }

    [RelayCommand]
    public void ShowLotIndex()
    {
        ShowSingletonWindow<LotIndexWindow>();
    }

    [RelayCommand]
    public void ShowTraceability()
    {
        ShowSingletonWindow<TraceabilityWindow>();
    }

    #endregion REPORTS COMMANDS

    #region DEFINIÇÕES COMMANDS

    #region UTILIZADORES E PERFIS COMMANDS

    [RelayCommand]
    public void ShowUsers()
    {
        ShowSingletonWindow<UserIndexWindow>();
    }

    [RelayCommand]
    public void ShowRoles()
    {
        ShowSingletonWindow<RoleIndexWindow>();
    }

    /// <summary>
    /// The command name and the window type differ here: ShowPrintTemplateManagementCommand opens
    /// ReportIndexWindow.
    /// </summary>
    [RelayCommand]
    public void ShowPrintTemplateManagement()
    {
        ShowSingletonWindow<ReportIndexWindow>();
    }

    [RelayCommand]
    public void ShowPrintTemplateMapping()
    {
        ShowSingletonWindow<PrintTemplateMappingWindow>();
    }

    #endregion UTILIZADORES E PERFIS COMMANDS

    #region GLOBAIS COMMANDS

    [RelayCommand]
    public void ShowEmployees()
    {
        ShowSingletonWindow<EmployeeIndexWindow>();
    }

    [RelayCommand]
    public void ShowCarriers()
    {
        ShowSingletonWindow<CarrierIndexWindow>();
    }

    [RelayCommand]
    public void ShowCustomers()
    {
        ShowSingletonWindow<CustomerIndexWindow>();
    }

    [RelayCommand]
    public void ShowSuppliers()
    {
        ShowSingletonWindow<SupplierIndexWindow>();
    }

    [RelayCommand]
    public void ShowDrivers()
    {
        ShowSingletonWindow<DriverIndexWindow>();
    }

    [RelayCommand]
    public void ShowVehicles()
    {
        ShowSingletonWindow<VehicleIndexWindow>();
    }

    [RelayCommand]
    public void ShowLocations()
    {
        ShowSingletonWindow<LocationIndexWindow>();
    }

    [RelayCommand]
    public void ShowGlobalUoms()
    {
        ShowSingletonWindow<GlobalUomIndexWindow>();
    }

    [RelayCommand]
    public void ShowProductUoms()
    {
        ShowSingletonWindow<ProductUomIndexWindow>();
    }

    [RelayCommand]
    public void ShowHandlingUnitTypes()
    {
        ShowSingletonWindow<HandlingUnitTypeIndexWindow>();
    }

    [RelayCommand]
    public void ShowProducts()
    {
        ShowSingletonWindow<ProductIndexWindow>();
    }

    [RelayCommand]
    public void ShowTerminals()
    {
        ShowSingletonWindow<TerminalIndexWindow>();
    }

    [RelayCommand]
    public void ShowPackSpecs()
    {
        ShowSingletonWindow<PackSpecIndexWindow>();
    }

    [RelayCommand]
    public void ShowTerminalTemplates()
    {
        ShowSingletonWindow<TerminalTemplateIndexWindow>();
    }

    [RelayCommand]
    public void ShowSeries()
    {
        ShowSingletonWindow<SeriesIndexWindow>();
    }

    [RelayCommand]
    public void ShowCompany()
    {
        ShowSingletonWindow<CompanyDetailWindow>();
    }

    [RelayCommand]
    public void ShowEggGraders()
    {
        ShowSingletonWindow<EggGraderIndexWindow>();
    }

    [RelayCommand]
    public void ShowEggSizes()
    {
        ShowSingletonWindow<EggSizeIndexWindow>();
    }

    /// <summary>
    /// The command name and the window type differ here: ShowEggProductionSites opens
    /// EggProducerSiteIndexWindow.
    /// </summary>
    [RelayCommand]
    public void ShowEggProductionSites()
    {
        ShowSingletonWindow<EggProducerSiteIndexWindow>();
    }


    #endregion GLOBAIS COMMANDS

    #region DOCUMENTOS COMMANDS

    [RelayCommand]
    public void ShowDocumentGR()
    {
        ShowSingletonWindow<DocumentGRIndexWindow>();
    }

    [RelayCommand]
    public static void ShowDocumentAS()
    {
    }

    [RelayCommand]
    public void ShowDocumentGT()
    {
        ShowSingletonWindow<DocumentGTIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentMS()
    {
        ShowSingletonWindow<DocumentMSIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentRM()
    {
        ShowSingletonWindow<DocumentRMIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentRF()
    {
        ShowSingletonWindow<DocumentRFIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentEC()
    {
        ShowSingletonWindow<DocumentECIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentDF()
    {
        ShowSingletonWindow<DocumentDFIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentEX()
    {
        ShowSingletonWindow<DocumentEXIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentOP()
    {
        ShowSingletonWindow<DocumentOPIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentLP()
    {
        ShowSingletonWindow<DocumentLPIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentSI()
    {
        ShowSingletonWindow<DocumentSIIndexWindow>();
    }

    [RelayCommand]
    public void ShowDocumentCE()
    {
        ShowSingletonWindow<DocumentCEIndexWindow>();
    }

    #endregion DOCUMENTOS COMMANDS

    #region CLIENT-SPECIFIC COMMANDS

    /// <summary>
    /// Although the method is private, the toolkit still generates a public command property, so
    /// the menu can bind to it.
    /// </summary>
    [RelayCommand]
    private void ShowJalmeRelPackagingPrintSettings()
    {
        ShowSingletonWindow<JalmeRelPackagingPrintSettingsWindow>();
    }

    #endregion CLIENT-SPECIFIC COMMANDS

    #endregion DEFINIÇÕES COMMANDS

    #region SYSTEM COMMANDS

    /// <summary>
    /// A Task-returning method gets a generated async command. The confirmation dialog appears only
    /// after the server call completes; if the call throws, no dialog is shown.
    /// </summary>
    [RelayCommand]
    public async Task ClearServerCache()
    {
        await this._apiClient.Hub.Cache_ClearServerCacheAsync();
        this._messageDialogService.Show(
            messageBoxText: "Cache do servidor limpa",
            caption: "Limpar Cache Servidor",
            button: MessageDialogButton.OK,
            icon: MessageDialogIcon.Information);
    }

    [RelayCommand]
    public async Task CheckServerUpdates()
    {
        var serverVersion = await this._releaseService.GetServerVersionAsync();
        // Both versions come from the release service: the version currently running on the
        // server, and the newest release available, which may be null.
        var releaseUpdate = await this._releaseService.CheckForServerUpdatesAsync();

        // Example: server at 1.4 and newest release at 1.4 gives "no updates"; a newer release
        // moves on to the Yes/No prompt.
        if (releaseUpdate is null || releaseUpdate <= serverVersion)
        {
            this._messageDialogService.Show(
                messageBoxText: "Não existem atualizações disponíveis.",
                caption: "Pesquisa por Atualizações",
                button: MessageDialogButton.OK,
                icon: MessageDialogIcon.Information);
            return;
        }

        var messageDialogResult = this._messageDialogService.Show(
            messageBoxText: $"Está disponível uma nova versão.\nPretende atualizar?",
            caption: "Atualização Disponível",
            button: MessageDialogButton.YesNo,
            icon: MessageDialogIcon.Question);

        // Only an explicit No stops here; any other dialog result goes on to apply the update.
        if (messageDialogResult == MessageDialogResult.No) return;

        await this._releaseService.ApplyServerUpdateAsync(releaseUpdate);
    }

    [RelayCommand]
    public void ShowProductionRuns()
    {
        // The view model is resolved from the service locator before the singleton check, so this
        // happens on every call, whether or not a new window is created.
        var viewModel = ServiceLocator.GetRequiredService<ProductionRunPreviewVM>();
        ShowSingletonWindow<ProductionRunPreviewWindow>(() => new ProductionRunPreviewWindow(viewModel));
    }

    #endregion SYSTEM COMMANDS

    #region WINDOW CONTROL COMMANDS

    [RelayCommand]
    public void CascadeAllWindows()
    {
        // Collects every open window except the main one; CascadeWindows then also drops hidden
        // windows.
        var windows = Application.Current.Windows.OfType<Window>()
            .Where(w => w != this.Window).ToList();

        this.CascadeWindows(windows);
    }

    [RelayCommand]
    public void MaximizeAllWindows()
    {
        // ToList takes a snapshot first, so the loop works on a fixed list even while window
        // states change.
        foreach (var window in Application.Current.Windows.OfType<Window>().Where(w => w != this.Window).ToList())
            window.WindowState = WindowState.Maximized;
    }

    [RelayCommand]
    public void CloseAllWindows()
    {
        // The snapshot matters here because closing windows changes the application's window list
        // during the loop. A window's close handlers can still cancel its close.
        foreach (var window in Application.Current.Windows.OfType<Window>().Where(w => w != this.Window).ToList())
            window.Close();
    }

    /// <summary>
    /// Places visible windows diagonally from the work area's top-left corner, each one offset by
    /// offsetX and offsetY from the one before, and starts again at the corner when a window would
    /// spill over the edge.
    /// </summary>
    private void CascadeWindows(IEnumerable<Window> windows, double startLeft = 40, double startTop = 40,
        double offsetX = 32, double offsetY = 32)
    {
        var list = windows.Where(w => w != null && w.IsVisible).ToList();
        var area = SystemParameters.WorkArea;
        var left = area.Left + startLeft;
        var top = area.Top + startTop;
        foreach (var w in list)
        {
            // Manual startup location means the Left and Top set below decide the window's
            // position.
            w.WindowStartupLocation = WindowStartupLocation.Manual;
            if (w.WindowState == WindowState.Minimized)
                w.WindowState = WindowState.Normal;
            // A minimized or maximized window is set back to Normal, so the new Left and Top
            // actually move a visible window.
            if (w.WindowState == WindowState.Maximized) w.WindowState = WindowState.Normal;
            w.Left = left;
            w.Top = top;
            // Activating each window in turn leaves the last placed window on top, so the visible
            // stacking follows the cascade order.
            w.Activate();
            left += offsetX;
            top += offsetY;
            // The overflow check uses the size of the window just placed, not the next one.
            // Example: work area 1920x1040 at origin with 800x600 windows: top grows 40, 72, ...
            // and after the 13th window top is 456, and 456+600 exceeds 1040, so the 14th window
            // goes back to (40,40).
            if (left + w.Width > area.Right || top + w.Height > area.Bottom)
            {
                left = area.Left + startLeft;
                top = area.Top + startTop;
            }
        }
    }

    #endregion WINDOW CONTROL COMMANDS

    #endregion COMMANDS

    #region SERVICES

    /// <summary>
    /// All service fields are readonly and assigned only in the constructor.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly IAppHelperService _appHelperService;
    private readonly ILogger _logger;
    private readonly ICompanyService _companyService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ApiReleaseService _releaseService;
    private readonly SessionManager _sessionManager;
    private readonly IUserService _userService;

    #endregion SERVICES

    #endregion PROPERTIES
}
