/*
 * Keeps a local database and a remote API in step for one terminal. Most entity kinds are only
 * pulled from the API hub into local repositories, while handling units, lots and documents also
 * flow up from the local store. SyncAll is the entry point: a non-waiting semaphore lets only one
 * run proceed at a time, and it runs the database pass alongside the report-file download. The
 * database pass works in stages awaited one after another, with independent kinds run concurrently
 * inside a stage, and it reports a rising percentage. Midway it fills _terminalId, _terminal and
 * _seriesId, which the later handling unit, lot and document steps read. Once a run has finished,
 * each API reconnect starts another SyncAll.
 */
using BarnEntry.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DB;
using Shared.DB.Interfaces;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Json;
using System.Threading;

namespace BarnEntry.Managers;

public class DBSyncManager
{
    /// <summary>
    /// All remote calls go through this client's Hub. The constructor also subscribes to its
    /// Connected event to re-sync after reconnects.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly SessionManager _sessionManager;
    private readonly ICompanyRepository _companyRepository;
    /// <summary>
    /// The two document services are resolved under the keys Api and DB. Document sync reads from
    /// one and writes to the other, in both directions.
    /// </summary>
    private readonly IDocumentService _apiDocumentService;
    private readonly IDocumentService _dbDocumentService;
    private readonly IDriverRepository _driverRepository;
    private readonly IEggGraderRepository _eggGraderRepository;
    private readonly IEggProducerSiteRepository _eggProducerSiteRepository;
    private readonly IEggSizeRepository _eggSizeRepository;
    private readonly IEmployeeRepository _employeeRepository;
    private readonly ILocationRepository _locationRepository;
    private readonly ILocationTypeRepository _locationTypeRepository;
    private readonly ILogger<DBSyncManager> _logger;
    private readonly ILotRepository _lotRepository;
    private readonly IHandlingUnitRepository _handlingUnitRepository;
    private readonly IHandlingUnitTypeRepository _handlingUnitTypeRepository;
    private readonly IPackSpecRepository _packSpecRepository;
    private readonly IPackSpecLevelRepository _packSpecLevelRepository;
    private readonly IPackSpecMaterialRepository _packSpecMaterialRepository;
    private readonly IPackSpecOperationTypeRepository _packSpecOperationTypeRepository;
    private readonly IPackSpecProductRepository _packSpecProductRepository;
    private readonly IProductRepository _productRepository;
    private readonly IProductPackagingRepository _productPackagingRepository;
    private readonly IProductHandlingUnitTypeMappingRepository _productHandlingUnitTypeMappingRepository;
    private readonly ISeriesRepository _seriesRepository;
    private readonly SettingsManager _settingsManager;
    private readonly ITerminalRepository _terminalRepository;
    private readonly ITerminalQuickLocationRepository _terminalQuickLocationRepository;
    private readonly ITerminalTemplateRepository _terminalTemplateRepository;
    private readonly ITerminalTemplateScreenRepository _terminalTemplateScreenRepository;
    /// <summary>
    /// Keyed the same way as the document services. Trade-lot sync reads through the Api one and
    /// stores into _tradeLotRepository.
    /// </summary>
    private readonly ITradeLotService _apiTradeLotService;
    private readonly ITradeLotService _dbTradeLotService;
    private readonly ITradeLotRepository _tradeLotRepository;
    private readonly IUOMCategoryRepository _uomCategoryRepository;
    private readonly IUOMRepository _uomRepository;
    private readonly IUserRepository _userRepository;
    private readonly IVehicleRepository _vehicleRepository;
    private readonly IReportFileService _reportFileService;
    /// <summary>
    /// Becomes true only after a SyncAll whose database pass and report-file download both
    /// completed without throwing. Nothing sets it back to false. It gates the reconnect handler.
    /// </summary>
    private bool IsInitialSyncDone = false;

    /// <summary>
    /// These three are empty until SyncAllDb reaches the terminal stage. SyncHandlingUnits,
    /// SyncLots and SyncDocuments read them, so calling those before a database pass has set them
    /// uses an empty series id or a null terminal.
    /// </summary>
    private Guid _terminalId;
    private Terminal? _terminal;
    private Guid _seriesId;

    /// <summary>
    /// Evaluated on every access, so each call uses whatever Hub the client exposes at that moment.
    /// </summary>
    private IApiHub _apiHub => _apiClient.Hub;
    /// <summary>
    /// A single-slot lock. SyncAll only tries it and never waits, so a second concurrent request is
    /// dropped, not queued.
    /// </summary>
    private readonly SemaphoreSlim _syncLock = new(1, 1);

    public DBSyncManager(
        IApiClient apiClient,
        SessionManager sessionManager,
        ICompanyRepository companyRepository,
        [FromKeyedServices("Api")] IDocumentService apiDocumentService,
        [FromKeyedServices("DB")] IDocumentService dbDocumentService,
        IDocumentLineRepository documentLineRepository,
        IEggGraderRepository eggGraderRepository,
        IEggProducerSiteRepository eggProducerSiteRepository,
        IEggSizeRepository eggSizeRepository,
        IEmployeeRepository employeeRepository,
        ILocationRepository locationRepository,
        ILocationTypeRepository locationTypeRepository,
        ILogger<DBSyncManager> logger,
        ILotRepository lotRepository,
        IHandlingUnitRepository handlingUnitRepository,
        IHandlingUnitTypeRepository handlingUnitTypeRepository,
        IProductHandlingUnitTypeMappingRepository productHandlingUnitTypeMappingRepository,
        IDriverRepository driverRepository,
        IPackSpecRepository packSpecRepository,
        IPackSpecLevelRepository packSpecLevelRepository,
        IPackSpecMaterialRepository packSpecMaterialRepository,
        IPackSpecOperationTypeRepository packSpecOperationTypeRepository,
        IPackSpecProductRepository packSpecProductRepository,
        IProductRepository productRepository,
        IProductPackagingRepository productPackagingRepository,
        ISeriesRepository seriesRepository,
        SettingsManager settingsManager,
        ITerminalRepository terminalRepository,
        ITerminalQuickLocationRepository terminalQuickLocationRepository,
        ITerminalTemplateRepository terminalTemplateRepository,
        ITerminalTemplateScreenRepository terminalTemplateScreenRepository,
        [FromKeyedServices("Api")] ITradeLotService apiTradeLotService,
        [FromKeyedServices("DB")] ITradeLotService dbTradeLotService,
        ITradeLotRepository tradeLotRepository,
        IUOMCategoryRepository uomCategoryRepository,
        IUOMRepository uomRepository,
        IUserRepository userRepository,
        IVehicleRepository vehicleRepository,
        IReportFileService reportFileService
        )
    {
        _apiClient = apiClient;
        _sessionManager = sessionManager;
        _companyRepository = companyRepository;
        _apiDocumentService = apiDocumentService;
        _dbDocumentService = dbDocumentService;
        _driverRepository = driverRepository;
        _eggGraderRepository = eggGraderRepository;
        _eggProducerSiteRepository = eggProducerSiteRepository;
        _eggSizeRepository = eggSizeRepository;
        _employeeRepository = employeeRepository;
        _handlingUnitRepository = handlingUnitRepository;
        _locationRepository = locationRepository;
        _locationTypeRepository = locationTypeRepository;
        _logger = logger;
        _lotRepository = lotRepository;
        _productHandlingUnitTypeMappingRepository = productHandlingUnitTypeMappingRepository;
        _handlingUnitTypeRepository = handlingUnitTypeRepository;
        _packSpecRepository = packSpecRepository;
        _packSpecLevelRepository = packSpecLevelRepository;
        _packSpecMaterialRepository = packSpecMaterialRepository;
        _packSpecOperationTypeRepository = packSpecOperationTypeRepository;
        _packSpecProductRepository = packSpecProductRepository;
        _productRepository = productRepository;
        _productPackagingRepository = productPackagingRepository;
        _seriesRepository = seriesRepository;
        _settingsManager = settingsManager;
        _terminalRepository = terminalRepository;
        _terminalQuickLocationRepository = terminalQuickLocationRepository;
        _terminalTemplateRepository = terminalTemplateRepository;
        _terminalTemplateScreenRepository = terminalTemplateScreenRepository;
        _apiTradeLotService = apiTradeLotService;
        _dbTradeLotService = dbTradeLotService;
        _tradeLotRepository = tradeLotRepository;
        _uomCategoryRepository = uomCategoryRepository;
        _uomRepository = uomRepository;
        _userRepository = userRepository;
        _vehicleRepository = vehicleRepository;
        _reportFileService = reportFileService;



        // Reconnects before the first successful SyncAll do nothing here. After that, every
        // Connected event runs a full sync, which returns at once if another sync already holds
        // the lock.
        _apiClient.Connected += async () =>
        {
            if (IsInitialSyncDone)
                await SyncAll();
        };
    }

    public async Task SyncAll(IProgress<int>? progress = null, CancellationToken cancellationToken = default)
    {
        // WaitAsync with a zero timeout returns false immediately when another sync is running.
        // The token only affects this attempt, not the sync work itself.
        if (!await _syncLock.WaitAsync(0, cancellationToken))
        {
            return;
        }

        try
        {
            // The database pass and the report files run concurrently. If either throws, the
            // combined task faults, IsInitialSyncDone is left unchanged and the exception reaches
            // the caller after the lock is released.
            await Task.WhenAll(
                SyncAllDb(progress),
                SyncReportFiles()
            );

            IsInitialSyncDone = true;
        }
        finally
        {
            // Releasing in finally matters: a failed sync that kept the slot would make every
            // later SyncAll return without doing anything.
            _syncLock.Release();
        }
    }

    /// <summary>
    /// Stages run strictly one after another, while tasks within a stage run concurrently. Any kind
    /// that must find another kind already stored locally has to sit in a later stage. Progress
    /// goes 10, 30, 40, 50, 60, 75, 85, 100. The terminal step has no report of its own and falls
    /// inside the 75 to 85 step.
    /// </summary>
    protected async Task SyncAllDb(IProgress<int>? progress = null)
    {
        var timer = Stopwatch.StartNew();

        // Users are synced alone, before every other kind.
        await Task.WhenAll(SyncUsers());
        progress?.Report(10);

        await Task.WhenAll(
            SyncCompany(),
            SyncEggSizes(),
            SyncEmployees(),
            SyncHandlingUnitTypes(),
            SyncLocationTypes(),
            SyncSeries(),
            SyncTradeLots(),
            SyncTerminalTemplates(),
            SyncUOMCategories(),
            SyncVehicles()
        );
        progress?.Report(30);

        await Task.WhenAll(SyncInternalEggProducerSites());
        progress?.Report(40);

        await Task.WhenAll(
            SyncDrivers(),
            SyncLocations(),
            SyncTerminalTemplateScreens(),
            SyncUOMs()
        );
        progress?.Report(50);

        await Task.WhenAll(
            SyncEggGraders(),
            SyncProducts()
        );
        progress?.Report(60);

        await Task.WhenAll(
            SyncPackSpecs(),
            SyncProductHandlingUnitTypeMappings(),
            SyncProductPackagings()
        );
        progress?.Report(75);


        // Guid.Parse throws if the configured TerminalId is not a valid GUID, which stops the pass
        // before terminals, handling units, lots and documents.
        var settings = _settingsManager.LoadSettings();
        _terminalId = Guid.Parse(settings.TerminalId);
        // SyncTerminals reads _terminalId, so the assignment above must come first.
        await Task.WhenAll(SyncTerminals());
        // The terminal is re-read after SyncTerminals so that _terminal holds the row as stored
        // locally after the merge. If that row is missing or has no SeriesId, the next line throws
        // and the remaining stages do not run.
        _terminal = await _terminalRepository.FindByIdAsync(_terminalId);
        _seriesId = _terminal.SeriesId!.Value;

        // Both steps push local rows filtered by _seriesId, which was set just above.
        await Task.WhenAll(
            SyncHandlingUnits(),
            SyncLots()
        );
        progress?.Report(85);


        // Documents come last: their push needs _seriesId, and their pull needs _terminal's
        // location.
        await Task.WhenAll(SyncDocuments());
        progress?.Report(100);
    }


    // =============================================================================================
    // COMPANY
    // =============================================================================================


    public async Task SyncCompany()
    {
        // The API returns a single company, wrapped in a one-item list so the same SyncManyAsync
        // call shape is used.
        var company = await _apiHub.Company_GetAsync();
        await _companyRepository.SyncManyAsync(new List<Company> { company });
    }


    // =============================================================================================
    // EGG GRADER
    // =============================================================================================


    public async Task SyncEggGraders()
    {
        // Most kinds share this pattern. The newest local UpdatedAt is the watermark. With nothing
        // stored it is null and the full set is fetched; otherwise only the rows the API returns
        // as updated since that time are fetched.
        var lastSyncTime = await _eggGraderRepository.GetLastUpdatedAtAsync();

        var eggGraders = !lastSyncTime.HasValue
            ? await _apiHub.EggGrader_GetAllAsync()
            : await _apiHub.EggGrader_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _eggGraderRepository.SyncManyAsync(eggGraders);
    }


    // =============================================================================================
    // EGG PRODUCER SITE
    // =============================================================================================


    public async Task SyncInternalEggProducerSites()
    {
        var lastSyncTime = await _eggProducerSiteRepository.GetLastUpdatedAtAsync();
        // The Internal filter is passed to both the full and the incremental call, so this method
        // only ever brings internal-type producer sites into the local store.
        var filter = new EggProducerSiteFilter { EggProducerTypeCode = EggProducerTypeCode.Internal };

        var eggProducerSites = !lastSyncTime.HasValue
            ? await _apiHub.EggProducerSite_GetAllAsync(filter: filter)
            : await _apiHub.EggProducerSite_GetUpdatedSinceAsync(lastSyncTime.Value, filter: filter);

        await _eggProducerSiteRepository.SyncManyAsync(eggProducerSites);
    }

    // =============================================================================================
    // EGG SIZE
    // =============================================================================================


    public async Task SyncEggSizes()
    {
        var lastSyncTime = await _eggSizeRepository.GetLastUpdatedAtAsync();

        var eggSizes = !lastSyncTime.HasValue
            ? await _apiHub.EggSize_GetAllAsync()
            : await _apiHub.EggSize_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _eggSizeRepository.SyncManyAsync(eggSizes);
    }


    // =============================================================================================
    // EMPLOYEE
    // =============================================================================================


    public async Task SyncEmployees()
    {
        var lastSyncTime = await _employeeRepository.GetLastUpdatedAtAsync();

        var employees = !lastSyncTime.HasValue
            ? await _apiHub.Employee_GetAllAsync()
            : await _apiHub.Employee_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _employeeRepository.SyncManyAsync(employees);
    }


    // =============================================================================================
    // HANDLING UNIT
    // =============================================================================================


    public async Task SyncHandlingUnits()
    {
        // Pushes this terminal's own series first, then pulls every series. The push depends on
        // _seriesId having been set by SyncAllDb.
        await SyncLocalHandlingUnits();
        await SyncRemoteHandlingUnits();
    }


    public async Task SyncLocalHandlingUnits()
    {
        var filter = new HandlingUnitFilter
        {
            SeriesId = _seriesId,
        };
        var lastSyncTime = await _handlingUnitRepository.GetLastUpdatedAtAsync(filter);

        // Every local handling unit of the series is sent, not only changed ones, so the upload
        // grows with the size of the series.
        var handlingUnits = await _handlingUnitRepository.GetAllAsync(filter: filter, isTracking: true);

        // The API call is skipped when the series has no local handling units.
        if (handlingUnits.Count > 0)
            await _apiHub.HandlingUnit_SyncManyAsync(handlingUnits);
    }


    public async Task SyncRemoteHandlingUnits()
    {
        var allSeries = await _seriesRepository.GetAllAsync();
        // Loops over every locally stored series, including this terminal's own, with one
        // watermark round trip to the API and one to the database per series.
        foreach (var series in allSeries)
        {
            var filter = new HandlingUnitFilter
            {
                SeriesId = series.Id,
            };
            var remoteLastUpdatedAt = await _apiHub.HandlingUnit_GetLastUpdatedAtAsync(filter);
            var localLastUpdatedAt = await _handlingUnitRepository.GetLastUpdatedAtAsync(filter);
            // A null remote value means the API has no handling units for this series, so it is
            // skipped before any fetch.
            if (remoteLastUpdatedAt == null) continue;

            // A series with nothing stored locally gets its full set. Otherwise only rows updated
            // since the local newest for that same series are fetched, so each series keeps its
            // own watermark.
            var remoteHandlingUnits = !localLastUpdatedAt.HasValue
                ? await _apiHub.HandlingUnit_GetAllAsync(filter: filter)
                : await _apiHub.HandlingUnit_GetUpdatedSinceAsync(localLastUpdatedAt.Value, filter: filter);


            // An empty result leaves the local store untouched.
            if (remoteHandlingUnits.Count > 0)
                await _handlingUnitRepository.SyncManyAsync(remoteHandlingUnits);
        }
    }


    // =============================================================================================
    // LOCATION TYPE
    // =============================================================================================


    public async Task SyncLocationTypes()
    {
        var lastSyncTime = await _locationTypeRepository.GetLastUpdatedAtAsync();

        var locationTypes = !lastSyncTime.HasValue
            ? await _apiHub.LocationType_GetAllAsync()
            : await _apiHub.LocationType_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _locationTypeRepository.SyncManyAsync(locationTypes);
    }


    // =============================================================================================
    // UOMs
    // =============================================================================================


    public async Task SyncUOMs()
    {
        var lastUpdatedAt = await _uomRepository.GetLastUpdatedAtAsync();
        // The same watermark pattern as the other reference data: null means fetch all, otherwise
        // fetch updates since then.
        var uoms = !lastUpdatedAt.HasValue
            ? await _apiHub.UOM_GetAllAsync()
            : await _apiHub.UOM_GetUpdatedSinceAsync(lastUpdatedAt.Value);
        await _uomRepository.SyncManyAsync(uoms);
    }


    // =============================================================================================
    // DRIVER
    // =============================================================================================


    public async Task SyncDrivers()
    {
        var lastSyncTime = await _driverRepository.GetLastUpdatedAtAsync();

        var drivers = !lastSyncTime.HasValue
            ? await _apiHub.Driver_GetAllAsync()
            : await _apiHub.Driver_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _driverRepository.SyncManyAsync(drivers);
    }


    // =============================================================================================
    // LOCATIONS & SUB LOCATIONS
    // =============================================================================================


    public async Task SyncLocations()
    {
        var lastSyncTime = await _locationRepository.GetLastUpdatedAtAsync();

        var locations = !lastSyncTime.HasValue
            ? await _apiHub.Location_GetAllAsync()
            : await _apiHub.Location_GetUpdatedSinceAsync(lastSyncTime.Value);

        // Locations that carry an EggGraderId are dropped before anything is stored, so they never
        // reach the local table through this method.
        locations = locations.Where(l => l.EggGraderId == null).ToList();
        // Top-level locations are stored in a separate call before sub-locations, so a parent that
        // arrives in the same batch already exists when its children are written. For example, an
        // incremental batch with a new building and a new room inside it stores the building
        // first, then the room.
        var parentLocations = locations.Where(l => l.ParentId == null).ToList();
        var subLocations = locations.Where(l => l.ParentId != null).ToList();

        await _locationRepository.SyncManyAsync(parentLocations);
        await _locationRepository.SyncManyAsync(subLocations);
    }


    // =============================================================================================
    // HANDLING UNIT TYPES
    // =============================================================================================


    public async Task SyncHandlingUnitTypes()
    {
        var lastSyncTime = await _handlingUnitTypeRepository.GetLastUpdatedAtAsync();

        var handlingUnitTypes = !lastSyncTime.HasValue
            ? await _apiHub.HandlingUnitType_GetAllAsync()
            : await _apiHub.HandlingUnitType_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _handlingUnitTypeRepository.SyncManyAsync(handlingUnitTypes);
    }


    public async Task SyncProductHandlingUnitTypeMappings()
    {
        var lastSyncTime = await _productHandlingUnitTypeMappingRepository.GetLastUpdatedAtAsync();

        var productHandlingUnitTypeMappings = !lastSyncTime.HasValue
            ? await _apiHub.ProductHandlingUnitTypeMapping_GetAllAsync()
            : await _apiHub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _productHandlingUnitTypeMappingRepository.SyncManyAsync(productHandlingUnitTypeMappings);
    }


    public async Task SyncProductPackagings()
    {
        var lastSyncTime = await _productPackagingRepository.GetLastUpdatedAtAsync();

        var productPackagings = !lastSyncTime.HasValue
            ? await _apiHub.ProductPackaging_GetAllAsync()
            : await _apiHub.ProductPackaging_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _productPackagingRepository.SyncManyAsync(productPackagings);
    }


    // =============================================================================================
    // PRODUCTS
    // =============================================================================================


    public async Task SyncProducts()
    {
        var lastSyncTime = await _productRepository.GetLastUpdatedAtAsync();

        var products = !lastSyncTime.HasValue
            ? await _apiHub.Product_GetAllAsync()
            : await _apiHub.Product_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _productRepository.SyncManyAsync(products);
    }


    // =============================================================================================
    // PACK SPEC
    // =============================================================================================


    public async Task SyncPackSpecs()
    {
        // Navigation paths to load with each pack spec: its levels, each level's materials, its
        // operation types and its products.
        var includes = new string[] { nameof(PackSpec.PackSpecLevels), $"{nameof(PackSpec.PackSpecLevels)}.{nameof(PackSpecLevel.PackSpecMaterials)}", nameof(PackSpec.PackSpecOperationTypes), nameof(PackSpec.PackSpecProducts) };
        var lastSyncTime = await _packSpecRepository.GetLastUpdatedAtAsync();

        var packSpecs = !lastSyncTime.HasValue
            ? await _apiHub.PackSpec_GetAllAsync(includes)
            : await _apiHub.PackSpec_GetAllAsync(includes);

        // Child collections are flattened out of the loaded graph. A null collection counts as
        // empty, so a pack spec without levels adds nothing.
        var packSpecOperationTypes = packSpecs.SelectMany(x => x.PackSpecOperationTypes ?? new List<PackSpecOperationType>()).ToList();
        var packSpeckLevels = packSpecs.SelectMany(x => x.PackSpecLevels ?? new List<PackSpecLevel>()).ToList();
        // Materials hang off levels, not pack specs, so they are gathered from the flattened
        // levels.
        var packSpecMaterials = packSpeckLevels.SelectMany(x => x.PackSpecMaterials ?? new List<PackSpecMaterial>()).ToList();

        var packSpecProducts = packSpecs.SelectMany(x => x.PackSpecProducts ?? new List<PackSpecProduct>()).ToList();

        // Children are detached from their parents before saving, so each of the five SyncAllAsync
        // calls below receives one entity kind only.
        packSpecs.ForEach(x => {
            x.PackSpecLevels = null;
            x.PackSpecOperationTypes = null;
            x.PackSpecProducts = null;
        });

        // Levels lose their materials for the same reason, since materials are saved by their own
        // repository.
        packSpeckLevels.ForEach(x =>
        {
            x.PackSpecMaterials = null;
        });

        // Saved parent-first: pack specs, then operation types and levels, then materials
        // (children of levels), then products.
        await _packSpecRepository.SyncAllAsync(packSpecs);
        await _packSpecOperationTypeRepository.SyncAllAsync(packSpecOperationTypes);
        await _packSpecLevelRepository.SyncAllAsync(packSpeckLevels);
        await _packSpecMaterialRepository.SyncAllAsync(packSpecMaterials);
        await _packSpecProductRepository.SyncAllAsync(packSpecProducts);
    }


    public async Task SyncPackSpecProducts()
    {
        var lastSyncTime = await _packSpecProductRepository.GetLastUpdatedAtAsync();

        var packSpecProducts = !lastSyncTime.HasValue
            ? await _apiHub.PackSpecProduct_GetAllAsync()
            : await _apiHub.PackSpecProduct_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _packSpecProductRepository.SyncManyAsync(packSpecProducts);
    }


    // =============================================================================================
    // SERIES
    // =============================================================================================


    public async Task SyncSeries()
    {
        var lastSyncTime = await _seriesRepository.GetLastUpdatedAtAsync();

        var series = !lastSyncTime.HasValue
            ? await _apiHub.Series_GetAllAsync()
            : await _apiHub.Series_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _seriesRepository.SyncManyAsync(series);
    }


    // =============================================================================================
    // TRADE LOTS
    // =============================================================================================


    public async Task SyncTradeLots()
    {
        // Trade lots have no watermark. The whole set is fetched through the Api service and
        // handed to SyncAllAsync on every run.
        var tradeLots = await _apiTradeLotService.GetAllAsync(Array.Empty<string>(), true);

        await _tradeLotRepository.SyncAllAsync(tradeLots);
    }


    // =============================================================================================
    // TERMINALS
    // =============================================================================================


    public async Task SyncTerminals()
    {
        // The local copy of this terminal. On a first run it can be null.
        var currentTerminal = await _terminalRepository.FindByIdAsync(_terminalId);
        var terminals = await _apiHub.Terminal_GetAllAsync(includes: [nameof(Terminal.TerminalQuickLocations)]);
        // First throws if the API list does not contain the configured terminal id, which aborts
        // the rest of the database pass.
        var remoteTerminal = terminals.First(t => t.Id == _terminalId);

        // With no local row, the remote copy stands in as the current one. Their UpdatedAt values
        // are then equal, so the comparison below takes the branch that stores the remote copy.
        currentTerminal ??= remoteTerminal;

        var otherTerminals = terminals.Where(t => t.Id != currentTerminal.Id).ToList();
        // Keeps the four printer references of each other terminal, keyed by id, so they can be
        // put back after the first save. ToDictionary throws on a duplicate id.
        var referenceMap = otherTerminals.ToDictionary(
            t => t.Id!.Value,
            t => (t.DocumentPrinterTerminalId,
                  t.PalletLabelPrinterTerminalId,
                  t.PackagingLabelPrinterTerminalId,
                  t.ExpPalletLabelPrinterTerminalId)
        );

        // The printer references point at other terminals. Clearing them before the first save
        // means no row references a terminal that is not yet stored locally. For example, if A
        // prints documents on B and A is written before B, the link would point at a missing row.
        // The first save stores A and B unlinked, and the second restores A→B.
        foreach (var t in otherTerminals)
        {
            t.DocumentPrinterTerminalId = null;
            t.PalletLabelPrinterTerminalId = null;
            t.PackagingLabelPrinterTerminalId = null;
            t.ExpPalletLabelPrinterTerminalId = null;
            t.EggGraderId = null;
        }

        await _terminalRepository.SyncManyAsync(otherTerminals);

        // Puts the saved references back onto the same objects before the second save.
        foreach (var t in otherTerminals)
        {
            var (doc, pallet, pkg, exp) = referenceMap[t.Id!.Value];
            t.DocumentPrinterTerminalId = doc;
            t.PalletLabelPrinterTerminalId = pallet;
            t.PackagingLabelPrinterTerminalId = pkg;
            t.ExpPalletLabelPrinterTerminalId = exp;
        }

        await _terminalRepository.SyncManyAsync(otherTerminals);

        // The newer copy of this terminal wins. If local UpdatedAt is 10:05 and remote is 10:00,
        // the local copy is sent to the API. If the times are equal or remote is newer, the remote
        // copy is stored locally.
        if (currentTerminal.UpdatedAt > remoteTerminal.UpdatedAt)
        {
            await _apiHub.Terminal_UpdateAsync(currentTerminal);
        }
        else if (currentTerminal.UpdatedAt <= remoteTerminal.UpdatedAt)
        {
            await _terminalRepository.SyncAsync(remoteTerminal);
        }

        await _terminalRepository.SyncManyAsync(otherTerminals);
        // Quick locations always come from the remote copy of this terminal, even when the local
        // copy won above. A null collection is passed as an empty list.
        await _terminalQuickLocationRepository.SyncAllAsync(remoteTerminal.TerminalQuickLocations ?? []);
    }


    // =============================================================================================
    // TERMINAL TEMPLATES
    // =============================================================================================


    public async Task SyncTerminalTemplates()
    {
        // Templates have no watermark; the full list is fetched and passed to SyncAllAsync on
        // every run.
        var terminalTemplates = await _apiHub.TerminalTemplate_GetAllAsync();
        await _terminalTemplateRepository.SyncAllAsync(terminalTemplates);
    }


    // =============================================================================================
    // TERMINAL TEMPLATE SCREENS
    // =============================================================================================


    public async Task SyncTerminalTemplateScreens()
    {
        // Same full-fetch approach as templates. This sits one stage after templates in SyncAllDb.
        var terminalTemplateScreens = await _apiHub.TerminalTemplateScreen_GetAllAsync();
        await _terminalTemplateScreenRepository.SyncAllAsync(terminalTemplateScreens);
    }


    // =============================================================================================
    // USERS
    // =============================================================================================

    public async Task SyncUsers()
    {
        var timer = Stopwatch.StartNew();
        var lastSyncTime = await _userRepository.GetLastUpdatedAtAsync();

        var users = !lastSyncTime.HasValue
            ? await _apiHub.User_GetAllAsync()
            : await _apiHub.User_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _userRepository.SyncManyAsync(users);
    }


    // =============================================================================================
    // UOM CATEGORIES
    // =============================================================================================


    public async Task SyncUOMCategories()
    {
        var lastSyncTime = await _uomCategoryRepository.GetLastUpdatedAtAsync();

        var uomCategories = !lastSyncTime.HasValue
            ? await _apiHub.UOMCategory_GetAllAsync()
            : await _apiHub.UOMCategory_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _uomCategoryRepository.SyncManyAsync(uomCategories);
    }


    // =============================================================================================
    // VEHICLES
    // =============================================================================================


    public async Task SyncVehicles()
    {
        var lastSyncTime = await _vehicleRepository.GetLastUpdatedAtAsync();

        var vehicles = !lastSyncTime.HasValue
            ? await _apiHub.Vehicle_GetAllAsync()
            : await _apiHub.Vehicle_GetUpdatedSinceAsync(lastSyncTime.Value);

        await _vehicleRepository.SyncManyAsync(vehicles);
    }


    // =============================================================================================
    // LOTS
    // =============================================================================================


    public async Task SyncLots()
    {
        // Push before pull, as with handling units. The push needs _seriesId.
        await SyncLocalLots();
        await SyncRemoteLots();
    }


    public async Task SyncLocalLots()
    {
        var filter = new LotFilter
        {
            SeriesId = _seriesId,
        };
        var lastSyncTime = await _lotRepository.GetLastUpdatedAtAsync(filter);

        // All local lots of this terminal's series are sent on every run, not only changed ones.
        var lots = await _lotRepository.GetAllAsync(filter: filter);

        // The API call is skipped when the series has no local lots.
        if (lots.Count > 0)
            await _apiHub.Lot_SyncManyAsync(lots);
    }


    public async Task SyncRemoteLots()
    {
        // Only raw-egg, industry-egg and custom lot types are requested from the API.
        var filter = new LotFilter
        {
            LotTypeIds = [LotType.RawEggId, LotType.IndustryEggId, LotType.CustomId],
        };

        var lots = await _apiHub.Lot_GetAllAsync(filter: filter);
        // Lots tied to a trade lot or a production batch are dropped. The remainder, fetched
        // without a watermark, goes to SyncAllAsync as a whole.
        lots = lots.Where(l => l.TradeLotId == null && l.ProductionBatchId == null).ToList();

        await _lotRepository.SyncAllAsync(lots);
    }


    // =============================================================================================
    // DOCUMENTS
    // =============================================================================================


    public async Task SyncDocuments()
    {
        // The push runs first, then the pull. The push uses _seriesId and the pull uses _terminal.
        await SyncLocalDocuments();
        await SyncRemoteDocuments();
    }


    public async Task SyncLocalDocuments()
    {
        // The API's newest document time for this series decides what is pushed.
        var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(_seriesId);
        var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(_seriesId);

        // Lines and their allocations are loaded so they travel with each document.
        var includes = new string[] { nameof(Document.DocumentLines), $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}" };

        // If the API has nothing for this series, every local document of the series is sent.
        // Otherwise only local documents updated since the API's newest are sent. For example, if
        // the API's newest is 09:00, local documents changed after 09:00 go up.
        var documents = !remoteLastUpdatedAt.HasValue
            ? await _dbDocumentService.GetAllAsync(filter: new DocumentFilter { SeriesId = _seriesId }, includes: includes)
            : await _dbDocumentService.GetUpdatedSinceAsync(remoteLastUpdatedAt.Value, _seriesId, includes: includes);

        if (documents.Count > 0)
            await _apiDocumentService.SyncManyAsync(documents);

        // Documents of the GT type are sent on every run, whatever their series and whatever the
        // watermark.
        var gtFilter = new DocumentFilter { DocumentTypeId = DocumentType.GTId };
        var gtDocuments = await _dbDocumentService.GetAllAsync(filter: gtFilter, includes: includes);
        if (gtDocuments.Count > 0)
            await _apiDocumentService.SyncManyAsync(gtDocuments);
    }


    public async Task SyncRemoteDocuments()
    {
        var includes = new string[] { nameof(Document.DocumentLines), $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}" };
        // The terminal's building is the parent of its location, or the location itself when it
        // has no parent. A terminal in room R under building B resolves to B, and a terminal
        // placed directly at B also resolves to B. This throws if the terminal has no LocationId.
        var terminalLocation = await _locationRepository.FindByIdAsync(_terminal.LocationId!.Value);
        var terminalBuildingId = terminalLocation.ParentId ?? terminalLocation.Id!.Value;

        var series = await _seriesRepository.GetAllAsync();
        // Warehouses are the stock-holding locations directly under that building.
        var warehouses = await _locationRepository.GetAllAsync(filter: new LocationFilter { HasStock = true, ParentId = terminalBuildingId });

        // One pair of watermark lookups is made per series and warehouse. With 3 series and 2
        // warehouses, that is 6 remote watermark calls before any documents are fetched.
        foreach (var seriesItem in series)
        {
            foreach (var warehouse in warehouses)
            {
                var remoteLastUpdatedAt = await _apiDocumentService.GetLastUpdatedAtAsync(seriesItem.Id, warehouse.Id);
                // Pairs for which the API has no documents are skipped without touching the local
                // store.
                if (remoteLastUpdatedAt == null) continue;

                var localLastUpdatedAt = await _dbDocumentService.GetLastUpdatedAtAsync(seriesItem.Id, warehouse.Id);
                // With no local documents for the pair, DateTime.MinValue makes the call return
                // everything the API holds for that series and warehouse.
                var remoteDocuments = await _apiDocumentService.GetUpdatedSinceAsync(localLastUpdatedAt ?? DateTime.MinValue, seriesItem.Id, warehouse.Id, includes: includes);

                if (remoteDocuments.Count > 0)
                    await _dbDocumentService.SyncManyAsync(remoteDocuments);
            }
        }
    }


    /// <summary>
    /// The DB service returns the document together with related documents. Their handling units
    /// and lots are pushed before the documents themselves, so the API already has what the
    /// allocations refer to.
    /// </summary>
    public async Task SyncDocumentWithRelated(Guid documentId)
    {
        var includes = new string[] { nameof(Document.DocumentLines), $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}" };
        var documents = await _dbDocumentService.GetDocumentWithRelatedList(documentId, includes);

        // Both the destination and origin handling unit of every allocation are collected, nulls
        // dropped and duplicates removed. Allocations (H1→H2) and (H1→none) give [H1, H2].
        var handlingUnitIds = documents.SelectMany(d => d.DocumentLines)
            .SelectMany(dl => dl.DocumentLineAllocations)
            .SelectMany(dla => new Guid?[] { dla.DestinationHandlingUnitId, dla.OriginHandlingUnitId })
            .Where(id => id.HasValue)
            .Select(id => id!.Value)
            .Distinct()
            .ToList();

        // Only ids found in the local store are sent, and nothing is sent when none are found.
        var handlingUnits = await _handlingUnitRepository.GetByIdsAsync(handlingUnitIds);
        if (handlingUnits.Count > 0)
            await _apiHub.HandlingUnit_SyncManyAsync(handlingUnits);

        // Lot ids are gathered the same way, from each allocation's LotId.
        var lotIds = documents.SelectMany(d => d.DocumentLines)
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Select(dla => dla.LotId)
            .Where(id => id.HasValue)
            .Select(id => id!.Value)
            .Distinct()
            .ToList();

        var lots = await _lotRepository.GetByIdsAsync(lotIds);
        if (lots.Count > 0)
            await _apiHub.Lot_SyncManyAsync(lots);

        await _apiDocumentService.SyncManyAsync(documents);
    }


    /// <summary>
    /// Sends only the one document with its lines and allocations, without its handling units, lots
    /// or related documents. It throws when the document is not found locally.
    /// </summary>
    public async Task SyncDocument(Guid documentId)
    {
        var includes = new string[] { nameof(Document.DocumentLines), $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.DocumentLineAllocations)}" };
        var document = await _dbDocumentService.FindByIdAsync(documentId, includes) ?? throw new Exception("Document is null");
        await _apiDocumentService.SyncManyAsync([document]);
    }


    /// <summary>
    /// Returns false without trying when the client reports no connection. Otherwise it runs the
    /// with-related push and turns any exception into false, so callers learn only success or
    /// failure. It does not take _syncLock, so it can overlap a running SyncAll.
    /// </summary>
    public async Task<bool> TrySyncDocument(Guid documentId)
    {
        if (!_apiClient.IsConnected)
            return false;

        try
        {
            await SyncDocumentWithRelated(documentId);
            return true;
        }
        catch
        {
            return false;
        }
    }


    // =============================================================================================
    // REPORT FILES
    // =============================================================================================

    public async Task SyncReportFiles()
    {
        // Every report file is fetched with its content on each run and stored via SyncAllAsync.
        // In SyncAll this runs concurrently with the database pass.
        var reportFiles = await _apiHub.ReportFile_GetAllAsync(includeContent: true);
        await _reportFileService.SyncAllAsync(reportFiles);
    }
}
