/*
 * Backs a WPF editor for one terminal record. It loads the lookup lists (locations, series,
 * templates, types, printers, egg graders, reports and trade lot algorithms), binds a
 * TerminalModel, and validates and saves that model through ITerminalService. InitializeAsync must
 * run first: it fills every lookup list concurrently, then either prepares a blank model or loads
 * a stored terminal, matching the model's foreign ids to instances in those lists. Edits to the
 * model's type, location or template, seen in TerminalModel_PropertyChanged, re-query the lists
 * whose filters depend on them. Entity change events from IEntityEventStore reload lists that were
 * edited elsewhere, and navigation commands load neighbouring terminals the same way Save reloads
 * after writing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Win32;
using Reporting.Interfaces;
using Shared.Client.Managers;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Registries;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace Backoffice.UI.ViewModels;

public partial class TerminalDetailVM : ViewModelBase
{
    #region Services

    /// <summary>
    /// Every service is resolved once in the constructor and held for the view model's lifetime.
    /// </summary>
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEggGraderService _eggGraderService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IPrintingService _printingService;
    private readonly IReportFileService _reportFileService;
    private readonly ISeriesService _seriesService;
    private readonly SessionManager _sessionManager;
    private readonly ITerminalPrinterService _terminalPrinterService;
    private readonly ITerminalService _terminalService;
    private readonly ITerminalTemplateService _terminalTemplateService;
    private readonly ITerminalTypeService _terminalTypeService;

    #endregion

    #region Properties

    /// <summary>
    /// Holds the terminal to open, kept from the constructor until InitializeAsync reads it and
    /// sets it back to null; null there means a blank terminal is prepared.
    /// </summary>
    private Guid? _terminalId;

    /// <summary>
    /// Locations offered for the terminal's own location; the constructor groups its default view
    /// by Parent, and its content depends on the filter built in RefreshLocations.
    /// </summary>
    public ObservableCollection<Location> Locations { get; set; } = [];

    #endregion

    #region Lists

    /// <summary>
    /// Source of the trade lot code algorithms; RefreshTradeLotCodeAlgorithms copies its entries
    /// into TradeLotCodeAlgorithms.
    /// </summary>
    private readonly TradeLotCodeAlgorithmRegistry _tradeLotCodeAlgorithmRegistry = new();

    /// <summary>
    /// Holds all active document types, filled by RefreshDocumentTypes; PrepareNewTerminal and
    /// LoadTerminalAsync build one document template rule per entry.
    /// </summary>
    private List<DocumentType> _documentTypes = [];
    private List<DocumentType> _fixedDocumentTypes = [];
    /// <summary>
    /// Subset flagged for mobile terminals; LoadTerminalAsync uses it instead of _documentTypes
    /// when the terminal type code is handheld.
    /// </summary>
    private List<DocumentType> _mobileDocumentTypes = [];

    /// <summary>
    /// QuickLocations holds every candidate warehouse for the current location, while
    /// ChosenQuickLocations (in pick order) and AvailableQuickLocations split it into the picked
    /// ones and the rest.
    /// </summary>
    public ObservableCollection<Location> QuickLocations { get; set; } = [];
    public ObservableCollection<Location> AvailableQuickLocations { get; set; } = [];
    public ObservableCollection<Location> ChosenQuickLocations { get; set; } = [];
    public ObservableCollection<ReportFile> PackagingLabelReports { get; set; } = [];
    /// <summary>
    /// Filled with the Terminal navigation included, which the grouping by Terminal.Name in
    /// TerminalPrintersView needs.
    /// </summary>
    public ObservableCollection<TerminalPrinter> TerminalPrinters { get; set; } = [];
    public ObservableCollection<EggGrader> EggGraders { get; set; } = [];
    public ObservableCollection<Location> ComponentLocations { get; set; } = [];
    public ObservableCollection<Location> FinishedProductLocations { get; set; } = [];
    public ObservableCollection<ITradeLotCodeAlgorithm> TradeLotCodeAlgorithms { get; set; } = [];

    #endregion

    #region Public Methods

    public Window? Window { get; set; }
    /// <summary>
    /// Raised by Cancel; with no subscriber the invoke does nothing.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// The model being edited; reassigning it re-evaluates DuplicateCommand and DeleteCommand and
    /// runs OnTerminalModelChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TerminalModel terminalModel = new();

    /// <summary>
    /// Moves the PropertyChanged subscription from the old model to the new one and disposes the
    /// old one, so a replaced model no longer drives refreshes here.
    /// </summary>
    partial void OnTerminalModelChanged(TerminalModel? oldValue, TerminalModel? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= TerminalModel_PropertyChanged;
            oldValue.Dispose();
        }

        if (newValue is not null)
            newValue.PropertyChanged += TerminalModel_PropertyChanged;

        // These flags are computed from the model and have no backing field, so their change must
        // be raised by hand whenever the model instance is swapped.
        OnPropertyChanged(nameof(IsProductionTerminal));
        OnPropertyChanged(nameof(IsMainProductionTerminal));
        OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
        OnPropertyChanged(nameof(IsQuickMovementTerminal));
        OnPropertyChanged(nameof(IsOwnTerminal));
        OnPropertyChanged(nameof(ShowPrintSettings));
    }

    /// <summary>
    /// Series, TerminalTemplates and TerminalTypes are plain lists, which report no item changes;
    /// the Refresh methods replace each with a new list so the generated setter raises
    /// PropertyChanged.
    /// </summary>
    [ObservableProperty]
    private List<Series> series = [];

    [ObservableProperty]
    private List<TerminalTemplate> terminalTemplates = [];

    [ObservableProperty]
    private List<TerminalType> terminalTypes = [];

    [ObservableProperty]
    private ObservableCollection<string> printers = [];

    [ObservableProperty]
    private ObservableCollection<ReportFile> documentReports = [];

    [ObservableProperty]
    private ObservableCollection<ReportFile> palletLabelReports = [];

    /// <summary>
    /// Built in the constructor with grouping, using TerminalPrinters as its Source.
    /// </summary>
    [ObservableProperty]
    private CollectionViewSource terminalPrintersView = null!;

    /// <summary>
    /// The four selected printers are kept outside the model; LoadTerminalAsync sets them from the
    /// stored terminal id and printer name, and Save writes them back.
    /// </summary>
    [ObservableProperty]
    private TerminalPrinter selectedDocumentTerminalPrinter = null!;

    [ObservableProperty]
    private TerminalPrinter selectedPalletLabelTerminalPrinter = null!;

    [ObservableProperty]
    private TerminalPrinter selectedExpPalletLabelTerminalPrinter = null!;

    [ObservableProperty]
    private TerminalPrinter selectedPackagingLabelTerminalPrinter = null!;

    /// <summary>
    /// Current selections in the two quick location lists, read by the double-click commands.
    /// </summary>
    [ObservableProperty]
    private Location selectedAvailableQuickLocation = null!;

    [ObservableProperty]
    private Location selectedChosenQuickLocation = null!;

    /// <summary>
    /// False for a new or duplicated terminal, true after LoadTerminalAsync has loaded a stored
    /// one.
    /// </summary>
    [ObservableProperty]
    private bool isEditMode;

    /// <summary>
    /// True when the edited terminal is the one this session runs as; both sides may be null, and
    /// null equals null here.
    /// </summary>
    public bool IsOwnTerminal =>
        TerminalModel?.Id == _sessionManager?.TerminalId;

    /// <summary>
    /// A production terminal is a fixed terminal whose template has at least one screen with a code
    /// in TerminalScreen.ProductionCodes; a missing type, template or screen list yields false.
    /// </summary>
    public bool IsProductionTerminal =>
        TerminalModel.TerminalType?.Code == "fixed"
        && (TerminalModel.TerminalTemplate?.TerminalTemplateScreens?
                .Any(tts => tts.TerminalScreen != null && TerminalScreen.ProductionCodes.Contains(tts.TerminalScreen.Code))
            == true);

    /// <summary>
    /// Same test as IsProductionTerminal against the main production codes; Validate and
    /// ValidateDatabase apply extra rules to these terminals.
    /// </summary>
    public bool IsMainProductionTerminal =>
        TerminalModel.TerminalType?.Code == "fixed"
        && (TerminalModel.TerminalTemplate?.TerminalTemplateScreens?
                .Any(tts => tts.TerminalScreen != null && TerminalScreen.ProductionMainCodes.Contains(tts.TerminalScreen.Code))
            == true);

    /// <summary>
    /// Same test against the satellite production codes.
    /// </summary>
    public bool IsSatelliteProductionTerminal =>
        TerminalModel.TerminalType?.Code == "fixed"
        && (TerminalModel.TerminalTemplate?.TerminalTemplateScreens?
                .Any(tts => tts.TerminalScreen != null && TerminalScreen.ProductionSatelliteCodes.Contains(tts.TerminalScreen.Code))
            == true);

    /// <summary>
    /// A fixed terminal whose template holds a screen coded quickMovement.
    /// </summary>
    public bool IsQuickMovementTerminal =>
        TerminalModel.TerminalType?.Code == "fixed"
        && (TerminalModel.TerminalTemplate?.TerminalTemplateScreens?
                .Any(tts => tts.TerminalScreen != null && tts.TerminalScreen.Code == "quickMovement")
            == true);

    /// <summary>
    /// True for any type other than printServer, including when no type is chosen yet, because null
    /// is not equal to that string.
    /// </summary>
    public bool ShowPrintSettings =>
        TerminalModel.TerminalType?.Code != "printServer";

    /// <summary>
    /// Resolves the services from the ServiceLocator, subscribes to entity change events and sets
    /// up grouping; no data is loaded until InitializeAsync.
    /// </summary>
    public TerminalDetailVM(Guid? terminalId = default)
    {
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
        _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
        _terminalPrinterService = ServiceLocator.GetRequiredService<ITerminalPrinterService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _terminalTemplateService = ServiceLocator.GetRequiredService<ITerminalTemplateService>();
        _terminalTypeService = ServiceLocator.GetRequiredService<ITerminalTypeService>();
        // A location change reloads three lists because all of them hold locations; the refreshes
        // start without being awaited, and each restores its selection by id.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Location, Guid>>(evt =>
        {
            _ = RefreshLocations();
            _ = RefreshComponentLocations();
            _ = RefreshFinishedProductLocations();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Series, Guid>>(evt =>
        {
            _ = RefreshSeries();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<TerminalTemplate, Guid>>(evt =>
        {
            _ = RefreshTerminalTemplates();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<TerminalType, Guid>>(evt =>
        {
            _ = RefreshTerminalTypes();
        });
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<EggGrader, Guid>>(evt =>
        {
            _ = RefreshEggGraders();
        });


        TerminalPrintersView = new CollectionViewSource();
        // Groups by the Terminal.Name path, so each printer appears under the terminal that owns
        // it.
        TerminalPrintersView.GroupDescriptions.Add(new PropertyGroupDescription($"{nameof(TerminalPrinter.Terminal)}.{nameof(Terminal.Name)}"));
        TerminalPrintersView.Source = TerminalPrinters;


        // Groups locations by parent entity and egg graders by packing centre; both rely on the
        // Parent and PackingCenterLocation includes requested in the refresh queries.
        CollectionViewSource.GetDefaultView(Locations).GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location?>(
            l => l.Parent));

        CollectionViewSource.GetDefaultView(EggGraders).GroupDescriptions.Add(new EntityByIdGroupDescription<EggGrader, Location?>(
            eg => eg.PackingCenterLocation));

        // Save the terminal id parameter for loading the terminal later
        _terminalId = terminalId;
    }

    /// <summary>
    /// Consumes the stored id, so a second run would prepare a blank terminal. Lookup lists load
    /// before the terminal because LoadTerminalAsync matches the model's ids against them; any
    /// failure is shown in a message dialog instead of being thrown.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        var terminalId = _terminalId;
        _terminalId = null;

        try
        {
            await RefreshData();

            if (terminalId == null)
                PrepareNewTerminal();
            else
                await LoadTerminalAsync(terminalId.Value);

            // Runs again after the model is set because the location filter depends on the
            // terminal type and production flags, which were still unset while RefreshData ran.
            await RefreshLocations();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
        }
    }

    #endregion

    #region Protected Methods

    /// <summary>
    /// Starts all lookup loads at once and waits for every one; the model is still the default
    /// during this, so type-dependent filters see no type.
    /// </summary>
    protected async Task RefreshData()
    {
        await Task.WhenAll(
            RefreshDocumentTypes(),
            RefreshComponentLocations(),
            RefreshLocations(),
            RefreshFinishedProductLocations(),
            RefreshEggGraders(),
            RefreshPrinters(),
            RefreshSeries(),
            RefreshTerminalPrinters(),
            RefreshTerminalTemplates(),
            RefreshTerminalTypes(),
            RefreshTradeLotCodeAlgorithms(),
            RefreshLabelReports(),
            RefreshDocumentReports()
        );
    }

    /// <summary>
    /// Does nothing when the model has no location, leaving the three quick lists as they were.
    /// Otherwise it reloads the candidates, then rebuilds the available list and the chosen list
    /// from them, in that order.
    /// </summary>
    protected async Task RefreshQuickLocations()
    {
        if (TerminalModel.Location is null)
            return;
        
        var locations = await GetQuickLocationsAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            QuickLocations.Clear();

            foreach (var location in locations)
            {
                QuickLocations.Add(location);
            }

            return Task.CompletedTask;
        });

        await RefreshAvailableQuickLocations();
        await RefreshChosenQuickLocations();
    }

    /// <summary>
    /// Candidates are active warehouses sharing the terminal location's parent, so they are
    /// siblings of that location, including the location itself when it is an active warehouse.
    /// Non-fixed terminals and locations without a parent get an empty list.
    /// </summary>
    async Task<List<Location>> GetQuickLocationsAsync()
    {
        if (TerminalModel.TerminalType?.Code != "fixed")
            return [];

        if (TerminalModel.Location?.ParentId is null)
            return [];

        var filter = new Shared.Common.Filters.LocationFilter
        {
            ParentId = TerminalModel.Location.ParentId,
            IsActive = true,
            TypeIds = [LocationType.WarehouseId]
        };

        var locations = await _locationService.GetAllAsync(null, filter, ["Parent"]);
        return locations;
    }

    /// <summary>
    /// Lists every candidate that is not in ChosenQuickLocations. The id query is deferred, so each
    /// Contains enumerates the chosen list as it stands inside the callback.
    /// </summary>
    protected async Task RefreshAvailableQuickLocations()
    {
        var chosenLocationsIds = ChosenQuickLocations
            .Select(l => l.Id);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            AvailableQuickLocations.Clear();

            foreach (var location in QuickLocations)
            {
                // No need to download from database since "QuickLocations" contains all the locations that "ChosenQuickLocations" has.
                if (chosenLocationsIds.Contains(location.Id))
                    continue;

                AvailableQuickLocations.Add(location);
            }
        });
    }

    /// <summary>
    /// Keeps only chosen locations still present among the candidates and swaps them for the
    /// candidate instances. The order follows QuickLocations, not pick order: chosen B, A over
    /// candidates A, B, C becomes A, B.
    /// </summary>
    protected async Task RefreshChosenQuickLocations()
    {
        var chosenLocationsIds = ChosenQuickLocations
            .Select(l => l.Id);

        // ToList is needed here because the query reads ChosenQuickLocations, which is cleared
        // below; a deferred query would then yield nothing.
        var quickLocations = QuickLocations
            .Where(l => chosenLocationsIds.Contains(l.Id))
            .ToList();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            ChosenQuickLocations.Clear();

            // Copy list since UI can't be told of position changes
            foreach (var location in quickLocations)
            {
                // No need to download from database since "QuickLocations" contains all the locations that "ChosenQuickLocations" has.
                ChosenQuickLocations.Add(location);
            }
        });
    }

    /// <summary>
    /// Loads active document types and splits them by the fixed and mobile availability flags; a
    /// type flagged for both appears in both subsets.
    /// </summary>
    protected async Task RefreshDocumentTypes()
    {
        _documentTypes = await _documentTypeService.GetAllAsync(filter: new DocumentTypeFilter { IsActive = true });

        _fixedDocumentTypes = _documentTypes
            .Where(x => x.IsAvailableInFixedTerminal)
            .ToList();

        _mobileDocumentTypes = _documentTypes
            .Where(x => x.IsAvailableInMobileTerminal)
            .ToList();
    }

    /// <summary>
    /// Builds the location filter from the terminal type. The default is active non-root locations
    /// excluding egg production sites; handheld switches to root locations, eggHouse adds egg-house
    /// and stock conditions, and a fixed production terminal narrows the list to packing centres.
    /// </summary>
    protected async Task RefreshLocations()
    {
        var filter = new LocationFilter()
        {
            IsRoot = false,
            IsActive = true,
            ExcludedTypeIds = [LocationType.EggProductionSiteId]
        };

        if (TerminalModel.TerminalType?.Code == "handheld")
            filter.IsRoot = true;

        if (TerminalModel.TerminalType?.Code == "eggHouse")
        {
            filter.InEggHouse = true;
            filter.HasStock = true;
        }

        if (TerminalModel.TerminalType?.Code == "fixed" && IsProductionTerminal)
        {
            filter.TypeIds = [LocationType.PackingCentreId];
        }

        // Parent is included for the grouping by parent set up in the constructor.
        var locations = await _locationService.GetAllAsync(null, filter, includes: ["Parent"]);

        // After reloading, the selection is looked up again by id; if the old location is missing
        // from the new list, Location becomes null.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedLocationId = TerminalModel.Location?.Id;

            Locations.Clear();

            foreach (var location in locations)
            {
                Locations.Add(location);
            }

            // Assigning Location can reach TerminalModel_PropertyChanged, which then refreshes egg
            // graders and quick locations.
            TerminalModel.Location = selectedLocationId is null
                ? null
                : Locations.FirstOrDefault(u => u.Id == selectedLocationId);
        });
    }

    /// <summary>
    /// The component and finished product lists hold every location, unfiltered; each keeps its
    /// selection by id or clears it when the id is gone.
    /// </summary>
    protected async Task RefreshComponentLocations()
    {
        var locations = await _locationService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedComponentLocationId = TerminalModel.ComponentLocation?.Id;

            ComponentLocations.Clear();

            foreach (var location in locations)
            {
                ComponentLocations.Add(location);
            }

            TerminalModel.ComponentLocation = selectedComponentLocationId is null
                ? null
                : ComponentLocations.FirstOrDefault(u => u.Id == selectedComponentLocationId);
        });
    }

    protected async Task RefreshFinishedProductLocations()
    {
        var locations = await _locationService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedFinishedLocationId = TerminalModel.FinishedProductLocation?.Id;

            FinishedProductLocations.Clear();

            foreach (var location in locations)
            {
                FinishedProductLocations.Add(location);
            }

            TerminalModel.FinishedProductLocation = selectedFinishedLocationId is null
                ? null
                : FinishedProductLocations.FirstOrDefault(u => u.Id == selectedFinishedLocationId);
        });
    }

    /// <summary>
    /// Refills the list in place, then assigns a copy so the bound property reports a change, and
    /// finally rebinds the model's series to the instance with the same id.
    /// </summary>
    protected async Task RefreshSeries()
    {
        var series = await _seriesService.GetAllAsync();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedSeriesId = TerminalModel.Series?.Id;

            Series.Clear();

            foreach (var serie in series)
            {
                Series.Add(serie);
            }

            Series = [.. Series];

            TerminalModel.Series = selectedSeriesId is null
                ? null
                : Series.FirstOrDefault(u => u.Id == selectedSeriesId);
        });
    }

    /// <summary>
    /// The selected ids are read before Clear so each selection can be mapped to the reloaded
    /// instance with the same id, or to null if it is gone.
    /// </summary>
    protected async Task RefreshTerminalPrinters()
    {
        var terminalPrinters = await _terminalPrinterService.GetAllAsync([nameof(TerminalPrinter.Terminal)]);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedDocumentTerminalPrinterId = SelectedDocumentTerminalPrinter?.Id;
            var selectedPalletLabelTerminalPrinterId = SelectedPalletLabelTerminalPrinter?.Id;
            var selectedExpPalletLabelTerminalPrinterId = SelectedExpPalletLabelTerminalPrinter?.Id;
            var selectedPackagingLabelTerminalPrinterId = SelectedPackagingLabelTerminalPrinter?.Id;

            TerminalPrinters.Clear();

            foreach (var printer in terminalPrinters)
            {
                TerminalPrinters.Add(printer);
            }

            SelectedDocumentTerminalPrinter = selectedDocumentTerminalPrinterId is null
                ? null
                : TerminalPrinters.FirstOrDefault(u => u.Id == selectedDocumentTerminalPrinterId);

            SelectedPalletLabelTerminalPrinter = selectedPalletLabelTerminalPrinterId is null
                ? null
                : TerminalPrinters.FirstOrDefault(u => u.Id == selectedPalletLabelTerminalPrinterId);

            SelectedExpPalletLabelTerminalPrinter = selectedExpPalletLabelTerminalPrinterId is null
                ? null
                : TerminalPrinters.FirstOrDefault(u => u.Id == selectedExpPalletLabelTerminalPrinterId);

            SelectedPackagingLabelTerminalPrinter = selectedPackagingLabelTerminalPrinterId is null
                ? null
                : TerminalPrinters.FirstOrDefault(u => u.Id == selectedPackagingLabelTerminalPrinterId);
        });
    }

    /// <summary>
    /// Templates come with their screens and each screen's TerminalScreen, which the production and
    /// quick movement flags read.
    /// </summary>
    protected async Task RefreshTerminalTemplates()
    {
        var terminalTemplates = await _terminalTemplateService.GetAllAsync([nameof(TerminalTemplate.TerminalTemplateScreens), $"{nameof(TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}"]);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedTerminalTemplateId = TerminalModel.TerminalTemplate?.Id;

            TerminalTemplates.Clear();

            foreach (var terminalTemplate in terminalTemplates)
            {
                TerminalTemplates.Add(terminalTemplate);
            }

            TerminalTemplates = [.. TerminalTemplates];

            TerminalModel.TerminalTemplate = selectedTerminalTemplateId is null
                ? null
                : TerminalTemplates.FirstOrDefault(u => u.Id == selectedTerminalTemplateId);
        });
    }

    /// <summary>
    /// Same refill, copy and reselect pattern as RefreshSeries, applied to terminal types.
    /// </summary>
    protected async Task RefreshTerminalTypes()
    {
        var terminalTypes = await _terminalTypeService.GetAllAsync(null);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedTerminalTypeId = TerminalModel.TerminalType?.Id;

            TerminalTypes.Clear();

            foreach (var terminalType in terminalTypes)
            {
                TerminalTypes.Add(terminalType);
            }

            TerminalTypes = [.. TerminalTypes];

            TerminalModel.TerminalType = selectedTerminalTypeId is null
                ? null
                : TerminalTypes.FirstOrDefault(u => u.Id == selectedTerminalTypeId);
        });
    }

    /// <summary>
    /// Keeps the model's algorithm key only if the registry still has an algorithm with that key.
    /// Otherwise, or when the key is blank, the key becomes an empty string, which Validate rejects
    /// for main production terminals.
    /// </summary>
    protected async Task RefreshTradeLotCodeAlgorithms()
    {
        List<ITradeLotCodeAlgorithm> algorithms = _tradeLotCodeAlgorithmRegistry.GetAll();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedAlgorithmKey = TerminalModel.TradeLotCodeAlgorithmKey;

            TradeLotCodeAlgorithms.Clear();

            foreach (ITradeLotCodeAlgorithm algorithm in algorithms)
            {
                TradeLotCodeAlgorithms.Add(algorithm);
            }

            TerminalModel.TradeLotCodeAlgorithmKey = !string.IsNullOrWhiteSpace(selectedAlgorithmKey)
                ? TradeLotCodeAlgorithms.FirstOrDefault(u => u.Key == selectedAlgorithmKey)?.Key ?? string.Empty
                : string.Empty;
        });
    }

    /// <summary>
    /// Pallet label and packaging label reports are fetched one after the other by report type id,
    /// then both collections are replaced in one UI-thread callback; these lists have no selection
    /// to restore.
    /// </summary>
    protected async Task RefreshLabelReports()
    {
        var palletLabelReports = await _reportFileService.GetByTypeIdAsync("palletlabels");
        var packagingLabelReports = await _reportFileService.GetByTypeIdAsync("packaginglabels");

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PalletLabelReports.Clear();

            foreach (var report in palletLabelReports)
            {
                PalletLabelReports.Add(report);
            }

            PackagingLabelReports.Clear();

            foreach (var report in packagingLabelReports)
            {
                PackagingLabelReports.Add(report);
            }
        });
    }

    /// <summary>
    /// Replaces the document report list with reports of the documents type.
    /// </summary>
    protected async Task RefreshDocumentReports()
    {
        var documentReports = await _reportFileService.GetByTypeIdAsync("documents");

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentReports.Clear();

            foreach (var report in documentReports)
            {
                DocumentReports.Add(report);
            }
        });
    }

    /// <summary>
    /// For a production terminal with a location, only egg graders of that packing centre are
    /// listed; otherwise all of them are. Id!.Value expects the location to have an id.
    /// </summary>
    protected async Task RefreshEggGraders()
    {
        var filter = new EggGraderFilter();

        if (IsProductionTerminal
            && TerminalModel.Location is not null)
        {
            filter.PackingCenterLocationIds = [TerminalModel.Location.Id!.Value];
        }

        // PackingCenterLocation is included for the grouping of EggGraders by packing centre.
        var eggGraders = await _eggGraderService.GetAllAsync(filter: filter, includes: [nameof(EggGrader.PackingCenterLocation)]);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedEggGraderId = TerminalModel.EggGrader?.Id;

            EggGraders.Clear();

            foreach (var eggGrader in eggGraders)
            {
                EggGraders.Add(eggGrader);
            }

            TerminalModel.EggGrader = selectedEggGraderId is null
                ? null
                : EggGraders.FirstOrDefault(eg => eg.Id == selectedEggGraderId);
        });
    }

    protected async Task RefreshPrinters()
    {
        _printingService.GetPrinters();

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            IEnumerable<string> printers = [];

            Printers.Clear();

            foreach (string printer in printers)
            {
                Printers.Add(printer);
            }
        });
    }

    /// <summary>
    /// Builds an active fixed terminal, or one with no type if no fixed type is loaded, with one
    /// document template rule per active document type. It then clears the quick location picks and
    /// printer selections and leaves edit mode.
    /// </summary>
    protected void PrepareNewTerminal()
    {
        var terminalModel = new TerminalModel
        {
            IsActive = true,
            TerminalType = TerminalTypes.FirstOrDefault(tt => tt.Code == "fixed")
        };

        foreach (var documentType in _documentTypes)
        {
            // A rule whose Id equals the document type's Id causes that type to be skipped.
            var rule = terminalModel.TerminalDocumentTemplateRules.FirstOrDefault(x => x.Id == documentType.Id);

            if (rule is not null)
                continue;

            terminalModel.TerminalDocumentTemplateRules.Add(new TerminalDocumentTemplateRuleModel
            {
                DocumentType = documentType
            });
        }

        ChosenQuickLocations.Clear();
        // Assigned only after the model is fully built, so the setup of the model reaches no
        // handler here.
        TerminalModel = terminalModel;
        SelectedDocumentTerminalPrinter = null!;
        SelectedPalletLabelTerminalPrinter = null!;
        SelectedExpPalletLabelTerminalPrinter = null!;
        SelectedPackagingLabelTerminalPrinter = null!;
        IsEditMode = false;
    }

    /// <summary>
    /// Copies the current entity and clears Id and Code so Save creates a new record; Validate
    /// rejects the empty code until a new one is entered. Quick location picks and printer
    /// selections are left as they are.
    /// </summary>
    protected void DuplicateTerminal()
    {
        var terminal = TerminalModel.GetEntity();

        terminal.Id = null;
        terminal.Code = string.Empty;
        terminal.Name += " (copia)";

        // Replacing the model disables DuplicateCommand and DeleteCommand, since the new model has
        // no Id.
        TerminalModel = new TerminalModel(terminal);
        IsEditMode = false;
    }

    /// <summary>
    /// Fetches the terminal with the edit includes, throwing if it is absent, and wraps it in a
    /// model. Each foreign id is then matched against the loaded lists, so the model holds the
    /// list's instance, or null when the id is not listed. Must run after the lookup lists are
    /// filled.
    /// </summary>
    async Task LoadTerminalAsync(Guid terminalId)
    {
        var terminal = await _terminalService.FindByIdAsync(terminalId, TerminalUtil.EditIncludes)
                       ?? throw new Exception("Terminal não encontrado");

        var terminalModel = new TerminalModel(terminal);

        if (terminalModel.EggGraderId is not null)
        {
            terminalModel.EggGrader = EggGraders.FirstOrDefault(l => l.Id == terminalModel.EggGraderId);
        }

        if (terminalModel.ComponentLocationId is not null)
        {
            terminalModel.ComponentLocation = ComponentLocations.FirstOrDefault(l => l.Id == terminalModel.ComponentLocationId);
        }

        if (terminalModel.FinishedProductLocationId is not null)
        {
            terminalModel.FinishedProductLocation = FinishedProductLocations.FirstOrDefault(l => l.Id == terminalModel.FinishedProductLocationId);
        }

        if (terminalModel.LocationId is not null)
        {
            terminalModel.Location = Locations.FirstOrDefault(l => l.Id == terminalModel.LocationId);
        }

        if (terminalModel.SeriesId is not null)
        {
            terminalModel.Series = Series.FirstOrDefault(s => s.Id == terminalModel.SeriesId);
        }

        if (terminalModel.TerminalTemplateId is not null)
        {
            terminalModel.TerminalTemplate = TerminalTemplates.FirstOrDefault(tt => tt.Id == terminalModel.TerminalTemplateId);
        }

        if (terminalModel.TerminalTypeId is not null)
        {
            terminalModel.TerminalType = TerminalTypes.FirstOrDefault(tt => tt.Id == terminalModel.TerminalTypeId);
        }

        // Each label printer selection is reset first, then set only when both the owning terminal
        // id and the printer name are stored; a pair with no matching TerminalPrinter leaves it
        // null.
        SelectedPalletLabelTerminalPrinter = null!;

        if (terminalModel.PalletLabelPrinterTerminalId is not null
            && !string.IsNullOrWhiteSpace(terminalModel.PalletLabelPrinter))
        {
            SelectedPalletLabelTerminalPrinter = TerminalPrinters
                .FirstOrDefault(tp => tp.TerminalId == terminalModel.PalletLabelPrinterTerminalId
                                      && tp.Name == terminalModel.PalletLabelPrinter)!;
        }

        SelectedExpPalletLabelTerminalPrinter = null!;

        if (terminalModel.ExpPalletLabelPrinterTerminalId is not null
            && !string.IsNullOrWhiteSpace(terminalModel.ExpPalletLabelPrinter))
        {
            SelectedExpPalletLabelTerminalPrinter = TerminalPrinters
                .FirstOrDefault(tp => tp.TerminalId == terminalModel.ExpPalletLabelPrinterTerminalId
                                      && tp.Name == terminalModel.ExpPalletLabelPrinter)!;
        }

        SelectedPackagingLabelTerminalPrinter = null!;

        if (terminalModel.PackagingLabelPrinterTerminalId is not null
            && !string.IsNullOrWhiteSpace(terminalModel.PackagingLabelPrinter))
        {
            SelectedPackagingLabelTerminalPrinter = TerminalPrinters
                .FirstOrDefault(tp => tp.TerminalId == terminalModel.PackagingLabelPrinterTerminalId
                                      && tp.Name == terminalModel.PackagingLabelPrinter)!;
        }

        // Handheld terminals get rules only for mobile document types; every other type gets all
        // active types.
        var documentTypes = _documentTypes;

        if (terminalModel.TerminalType.Code == "handheld")
            documentTypes = _mobileDocumentTypes;

        // Rules are rebuilt in document type order: a stored rule is reused when its
        // DocumentTypeId matches, a blank one is created otherwise, and stored rules for types no
        // longer listed are dropped. Example: stored rules for A and C with list A, B yield A
        // (stored) and B (new).
        var rules = terminalModel.TerminalDocumentTemplateRules.ToList();

        terminalModel.TerminalDocumentTemplateRules.Clear();

        foreach (var documentType in documentTypes)
        {
            var rule = rules.FirstOrDefault(x => x.DocumentTypeId == documentType.Id)
                       ?? new TerminalDocumentTemplateRuleModel();

            rule.DocumentType = documentType;

            // The rule's printer is resolved the same way as the label printers, by terminal id
            // plus name.
            if (rule.PrinterTerminalId is not null
                && !string.IsNullOrWhiteSpace(rule.Printer))
            {
                rule.TerminalPrinter = TerminalPrinters
                    .FirstOrDefault(tp => tp.TerminalId == rule.PrinterTerminalId
                                          && tp.Name == rule.Printer);
            }

            terminalModel.TerminalDocumentTemplateRules.Add(rule);
        }

        // Loading chosen quick locations
        if (terminalModel.TerminalQuickLocations is not null)
        {
            // Only active locations are kept, sorted by SortOrder; when TerminalQuickLocations is
            // null, the previous chosen list stays untouched.
            var quickLocations = terminalModel.TerminalQuickLocations
                .Where(tts => tts.Location is not null && tts.Location.IsActive)
                .OrderBy(tts => tts.SortOrder)
                .Select(tts => tts.Location!);

            ChosenQuickLocations.Clear();
            foreach (var quickLocation in quickLocations)
            {
                ChosenQuickLocations.Add(quickLocation);
            }
        }

        // Setting the model last raises the derived flags once, for the complete model.
        TerminalModel = terminalModel;
        IsEditMode = true;
    }

    /// <summary>
    /// Reacts to edits of the bound model. A type change re-raises all flags and reloads locations
    /// and quick locations, because both filters read the type. A location change reloads egg
    /// graders filtered by packing centre and the sibling quick locations. A template change only
    /// re-raises the production and quick movement flags. Refreshes run unawaited.
    /// </summary>
    private void TerminalModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(TerminalModel.TerminalType))
        {
            OnPropertyChanged(nameof(ShowPrintSettings));
            OnPropertyChanged(nameof(IsProductionTerminal));
            OnPropertyChanged(nameof(IsMainProductionTerminal));
            OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
            OnPropertyChanged(nameof(IsQuickMovementTerminal));
            _ = RefreshLocations();
            _ = RefreshQuickLocations();
        }
        else if (e.PropertyName == nameof(TerminalModel.Location))
        {
            _ = RefreshEggGraders();
            _ = RefreshQuickLocations();
        }
        else if (e.PropertyName == nameof(TerminalModel.TerminalTemplate))
        {
            OnPropertyChanged(nameof(IsProductionTerminal));
            OnPropertyChanged(nameof(IsMainProductionTerminal));
            OnPropertyChanged(nameof(IsSatelliteProductionTerminal));
            OnPropertyChanged(nameof(IsQuickMovementTerminal));
        }
    }

    /// <summary>
    /// Opens the folder picker at the current folder and stores the choice; a cancelled dialog
    /// leaves the value unchanged.
    /// </summary>
    [RelayCommand]
    private void BrowseFreedotFolder()
    {
        if (TerminalModel is null) return;

        var path = Browse(TerminalModel.FreedotFolder);

        if (string.IsNullOrEmpty(path))
            return;

        TerminalModel.FreedotFolder = path;
    }

    /// <summary>
    /// Starts at the MyComputer special folder unless the given path exists; returns the picked
    /// folder, or null when the dialog is not confirmed.
    /// </summary>
    private static string? Browse(string path)
    {
        string initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);

        if (!string.IsNullOrWhiteSpace(path)
            && Directory.Exists(path))
        {
            initialDirectory = path;
        }

        OpenFolderDialog openFolderDialog = new()
        {
            Title = "Selecione a pasta",
            InitialDirectory = initialDirectory
        };

        return openFolderDialog.ShowDialog() == true
            ? openFolderDialog.FolderName
            : null;
    }

    /// <summary>
    /// Moves the selected candidate to the end of the chosen list; pick order becomes the SortOrder
    /// of new entries when saving.
    /// </summary>
    [RelayCommand]
    protected async Task AvailableQuickLocationsDoubleClick()
    {
        if (SelectedAvailableQuickLocation is null)
            return;

        ChosenQuickLocations.Add(SelectedAvailableQuickLocation);
        AvailableQuickLocations.Remove(SelectedAvailableQuickLocation);
    }

    /// <summary>
    /// Moves the selected chosen location back to the end of the available list.
    /// </summary>
    [RelayCommand]
    protected async Task ChosenQuickLocationsDoubleClick()
    {
        if (SelectedChosenQuickLocation is null)
            return;

        AvailableQuickLocations.Add(SelectedChosenQuickLocation);
        ChosenQuickLocations.Remove(SelectedChosenQuickLocation);
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, which shows one message and returns
    /// false. Example: a five-character code passes the blank check but fails the limit of four.
    /// Production terminals also need an egg grader; main production terminals further need a trade
    /// lot algorithm key and both component and finished product locations.
    /// </summary>
    protected bool Validate()
    {
        if (string.IsNullOrWhiteSpace(TerminalModel.Code))
        {
            _messageDialogService.ShowError("Código inválido ou vazio", "Erro Validação");
            return false;
        }

        if (TerminalModel.Code.Length > 4)
        {
            _messageDialogService.Show("Código demasiado longo", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (string.IsNullOrWhiteSpace(TerminalModel.Name))
        {
            _messageDialogService.Show("Nome inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (TerminalModel.TerminalType is null)
        {
            _messageDialogService.Show("Tipo inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (TerminalModel.RequiresLocation && TerminalModel.Location is null)
        {
            _messageDialogService.Show("Local inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (TerminalModel.RequiresSeries && TerminalModel.Series is null)
        {
            _messageDialogService.Show("Serie inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        if (IsProductionTerminal)
        {
            if (TerminalModel.EggGrader is null)
            {
                _messageDialogService.Show("Classificadora inválida ou vazia", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            if (IsMainProductionTerminal)
            {
                if (string.IsNullOrWhiteSpace(TerminalModel.TradeLotCodeAlgorithmKey))
                {
                    _messageDialogService.Show("Algoritmo do Lote Comercial inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return false;
                }

                if (TerminalModel.ComponentLocation is null)
                {
                    _messageDialogService.Show("Armazem Componentes inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return false;
                }

                if (TerminalModel.FinishedProductLocation is null)
                {
                    _messageDialogService.Show("Armazem Produto Acabado inválido ou vazio", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// The code must be unique: another terminal with the same code fails, and for a new terminal,
    /// whose Id is null, any match fails.
    /// </summary>
    protected async Task<bool> ValidateDatabase()
    {
        var foundTerminal = await _terminalService.FindByCodeAsync(TerminalModel.Code);

        if (foundTerminal is not null
            && foundTerminal.Id != TerminalModel.Id)
        {
            _messageDialogService.Show("Código já existe", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
            return false;
        }

        // Loads every terminal with its type and template screens so the series and egg grader
        // rules below can be checked in memory.
        var relations = new[]
        {
            nameof(TerminalModel.TerminalType),
            nameof(TerminalModel.TerminalTemplate),
            $"{nameof(TerminalModel.TerminalTemplate)}.{nameof(TerminalModel.TerminalTemplate.TerminalTemplateScreens)}",
            $"{nameof(TerminalModel.TerminalTemplate)}.{nameof(TerminalModel.TerminalTemplate.TerminalTemplateScreens)}.{nameof(TerminalTemplateScreen.TerminalScreen)}"
        };
        var terminals = await _terminalService.GetAllAsync(includes: relations);

        // An eggHouse terminal may share its series with no other terminal; any other type may not
        // share it with an eggHouse terminal. SeriesId is compared with plain equality, so null
        // matches null.
        if (TerminalModel.TerminalType.Code == "eggHouse")
        {
            var terminalsWithSameSeries = terminals
                .Where(t => t.SeriesId == TerminalModel.SeriesId && t.Id != TerminalModel.Id)
                .ToList();

            if (terminalsWithSameSeries.Count > 0)
            {
                _messageDialogService.Show("Já existe um terminal com a mesma série", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }
        else
        {
            var terminalsWithSameSeries = terminals
                .Where(t => t.SeriesId == TerminalModel.SeriesId
                            && t.TerminalType is not null
                            && t.TerminalType.Code == "eggHouse"
                            && t.Id != TerminalModel.Id)
                .ToList();

            if (terminalsWithSameSeries.Count > 0)
            {
                _messageDialogService.Show("Já existe um terminal offline com a mesma série", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }

        // A main production terminal may not share its egg grader with another terminal whose
        // template has a screen coded production.
        if (IsMainProductionTerminal)
        {
            var terminalsWithSameEggGrader = terminals
                .Where(t => t.EggGraderId == TerminalModel.EggGraderId
                            && t.TerminalTemplate?.TerminalTemplateScreens?
                                .Any(tts => tts.TerminalScreen?.Code == "production") == true
                            && t.Id != TerminalModel.Id)
                .ToList();

            if (terminalsWithSameEggGrader.Count > 0)
            {
                _messageDialogService.Show("Já existe um terminal com a mesma classificadora", "Erro Validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Only raises RequestClose; closing is left to whoever subscribed.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Validate runs before ValidateDatabase so the database is queried only for input that passes
    /// the local checks.
    /// </summary>
    [RelayCommand]
    public async Task Save()
    {
        if (!Validate())
            return;

        if (!await ValidateDatabase())
            return;

        var terminal = TerminalModel.GetEntity();

        // An existing quick location entry with the same LocationId is reused unchanged and keeps
        // its old SortOrder; only new entries take their list index. Example: chosen A, B with A
        // stored at SortOrder 5 saves A at 5 and B at 1.
        terminal.TerminalQuickLocations = ChosenQuickLocations.Select((item, index) =>
                terminal.TerminalQuickLocations?.FirstOrDefault(tql => tql.LocationId == item.Id)
                ?? new TerminalQuickLocation
                {
                    LocationId = item.Id,
                    SortOrder = index
                })
            .ToList();

        // Label printer fields are written only for selected printers; an unset selection leaves
        // the values GetEntity produced.
        if (SelectedPalletLabelTerminalPrinter is not null)
        {
            terminal.PalletLabelPrinterTerminalId = SelectedPalletLabelTerminalPrinter.TerminalId;
            terminal.PalletLabelPrinter = SelectedPalletLabelTerminalPrinter.Name;
        }

        if (SelectedExpPalletLabelTerminalPrinter is not null)
        {
            terminal.ExpPalletLabelPrinterTerminalId = SelectedExpPalletLabelTerminalPrinter.TerminalId;
            terminal.ExpPalletLabelPrinter = SelectedExpPalletLabelTerminalPrinter.Name;
        }

        if (SelectedPackagingLabelTerminalPrinter is not null)
        {
            terminal.PackagingLabelPrinterTerminalId = SelectedPackagingLabelTerminalPrinter.TerminalId;
            terminal.PackagingLabelPrinter = SelectedPackagingLabelTerminalPrinter.Name;
        }

        // Chosen before saving, while Id still tells a new record from an existing one.
        var message = terminal.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var id = await _terminalService.SaveAsync(terminal);

            // Reloading by the returned id refreshes the model from storage and switches to edit
            // mode.
            await LoadTerminalAsync(id);

            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            // Collects the message of the exception and of each inner exception, outermost first,
            // one per line.
            StringBuilder sb = new();

            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
        }
    }

    [RelayCommand]
    private void New()
    {
        PrepareNewTerminal();
    }

    /// <summary>
    /// Duplicate and Delete are enabled only for stored terminals; the attributes on terminalModel
    /// re-check this when the model is replaced.
    /// </summary>
    private bool CanDuplicate() => TerminalModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateTerminal();
    }

    private bool CanDelete() => TerminalModel.Id != null;

    /// <summary>
    /// Deletes only after a Yes answer, then prepares a blank terminal; on failure the error is
    /// shown and the current model stays.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        var result = _messageDialogService.Show("Tem a certeza que quer apagar este terminal?", "Confirmação", MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        if (result != MessageDialogResult.Yes)
            return;

        try
        {
            await _terminalService.DeleteAsync(TerminalModel.GetEntity());

            PrepareNewTerminal();
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao apagar terminal: {ex.Message}", "Apagar Terminal", MessageDialogButton.OK,
                MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Navigation loads the target terminal when one exists and differs from the current one, then
    /// reloads quick locations, which LoadTerminalAsync does not do.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        var terminal = await _terminalService.GetFirstAsync();

        if (terminal is null || terminal.Id == TerminalModel.Id)
            return;

        await LoadTerminalAsync(terminal.Id!.Value);
        await RefreshQuickLocations();
    }

    /// <summary>
    /// Next and Previous need a stored current terminal to step from; for a new one they do
    /// nothing.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (TerminalModel.Id is null)
            return;

        // The current id is passed to the service, which decides what counts as the next terminal.
        var terminal = await _terminalService.GetNextAsync(TerminalModel.Id.Value);

        if (terminal is null || terminal.Id == TerminalModel.Id)
            return;

        await LoadTerminalAsync(terminal.Id!.Value);
        await RefreshQuickLocations();
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (TerminalModel.Id is null)
            return;

        var terminal = await _terminalService.GetPreviousAsync(TerminalModel.Id.Value);

        if (terminal is null || terminal.Id == TerminalModel.Id)
            return;

        await LoadTerminalAsync(terminal.Id!.Value);
        await RefreshQuickLocations();
    }

    [RelayCommand]
    private async Task Last()
    {
        var terminal = await _terminalService.GetLastAsync();

        if (terminal is null || terminal.Id == TerminalModel.Id)
            return;

        await LoadTerminalAsync(terminal.Id!.Value);
        await RefreshQuickLocations();
    }

    #endregion
}
