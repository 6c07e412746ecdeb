/*
 * A SignalR hub that clients call to reach the server's domain services. When a client connects
 * with a TerminalId query value, the hub records that terminal's connection id in
 * _terminalConnections. When the connection drops, the hub removes the entry again. Each of these
 * changes is announced to the other connected clients. The hub also clears the EF second-level
 * cache, reports and applies Velopack server updates, and handles logins. Most remaining methods
 * forward their arguments unchanged to one service and return its result, converting wire-format
 * ordering criteria to typed criteria first where a query needs them.
 */
using Shared.Common.Common;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Velopack;
using Velopack.Locators;
using Microsoft.AspNetCore.SignalR;
using System.Collections.Concurrent;
using EFCoreSecondLevelCacheInterceptor;
using Shared.Common.Services;
using Shared.Common.ValueObjects;

namespace Server.Hubs;

public partial class ApiHub : Hub<IApiHubClient>, IApiHub
{
    /// <summary>
    /// Each field holds a dependency injected by the constructor and is never reassigned. The hub
    /// methods forward calls to these services rather than touching data themselves.
    /// </summary>
    private readonly ILogger<ApiHub> _logger;
    private readonly IHostApplicationLifetime _hostApplicationLifetime;
    private readonly IAddressService _addressService;
    private readonly IAppHelperService _appHelperService;
    private readonly IAuthService _authService;
    private readonly IBOMService _bomService;
    private readonly ICarrierService _carrierService;
    private readonly IJalmeRelService _jalmeRelService;
    private readonly ICompanyService _companyService;
    private readonly ICountryService _countryService;
    private readonly ICustomerService _customerService;
    private readonly IDiagnosticsService _diagnosticsService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentLeaseStore _documentLeaseStore;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentLineAllocationService _documentLineAllocationService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IDriverService _driverService;
    private readonly IEFCacheServiceProvider _efCacheServiceProvider;
    private readonly IEggDefectService _eggDefectService;
    private readonly IEggGraderProductionSystemMappingService _eggGraderProductionSystemMappingService;
    private readonly IEggGraderService _eggGraderService;
    private readonly IEggGraderProductService _eggGraderProductService;
    private readonly IEggGraderTypeService _eggGraderTypeService;
    private readonly IEggGradeService _eggGradeService;
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly IEggSizeService _eggSizeService;
    private readonly IEmployeeService _employeeService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly ILocationTypeService _locationTypeService;
    private readonly ILotService _lotService;
    private readonly ILotTypeService _lotTypeService;
    private readonly IOfflineShipmentService _offlineShipmentService;
    private readonly IPackagingMaterialService _packagingMaterialService;
    private readonly IPackagingMaterialTypeService _packagingMaterialTypeService;
    private readonly IPackSpecService _packSpecService;
    private readonly IPackSpecLevelService _packSpecLevelService;
    private readonly IPackSpecMaterialService _packSpecMaterialService;
    private readonly IPackSpecProductService _packSpecProductService;
    private readonly IProductService _productService;
    private readonly IProductPackagingService _productPackagingService;
    private readonly IProductTypeService _productTypeService;
    private readonly IProductEggSizeMappingService _ProductEggSizeMappingService;
    private readonly IProductHandlingUnitTypeMappingService _productHandlingUnitTypeMappingService;
    private readonly IProductionBatchService _productionBatchService;
    private readonly IProductionRunService _productionRunService;
    private readonly IProductionRunStatusService _productionRunStatusService;
    private readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService;
    private readonly IProductionStateService _productionStateService;
    private readonly Reporting.Interfaces.IReportFileService _reportFileService;
    private readonly IRoleService _roleService;
    private readonly ISequenceCounterService _sequenceCounterService;
    private readonly ISeriesService _seriesService;
    private readonly IStockTrackingTypeService _stockTrackingTypeService;
    private readonly ISupplierService _supplierService;
    private readonly Server.Interfaces.ITerminalLogWriter _terminalLogWriter;
    private readonly ITerminalService _terminalService;
    private readonly ITerminalScreenService _terminalScreenService;
    private readonly ITerminalStateService _terminalStateService;
    private readonly ITerminalTemplateService _terminalTemplateService;
    private readonly ITerminalTemplateScreenService _terminalTemplateScreenService;
    private readonly ITerminalTypeService _terminalTypeService;
    private readonly ITerminalPrinterService _terminalPrinterService;
    private readonly ITradeLotService _tradeLotService;
    private readonly IUOMService _uomService;
    private readonly IUOMCategoryService _uomCategoryService;
    private readonly IUserService _userService;
    private readonly IVehicleService _vehicleService;
    /// <summary>
    /// Concrete Velopack helper, not an interface. Both update methods ask it for the latest
    /// package of an application type.
    /// </summary>
    private readonly VelopackService _velopackService;

    /// <summary>
    /// Dependency injection matches these parameters by type, so their order can differ from the
    /// field order. The constructor only stores each reference and does no null checks or other
    /// work.
    /// </summary>
    public ApiHub(
        ILogger<ApiHub> logger,
        IHostApplicationLifetime hostApplicationLifetime,
        IAddressService addressService,
        IAppHelperService appHelperService,
        IAuthService authService,
        IBOMService bomService,
        ICarrierService carrierService,
        IJalmeRelService jalmeRelService,
        ICompanyService companyService,
        ICountryService countryService,
        ICustomerService customerService,
        IDiagnosticsService diagnosticsService,
        IDocumentService documentService,
        IDocumentLeaseStore documentLeaseStore,
        IDocumentLineService documentLineService,
        IDocumentLineAllocationService documentLineAllocationService,
        IDocumentStatusService documentStatusService,
        IDocumentTypeService documentTypeService,
        IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService,
        IDriverService driverService,
        IEFCacheServiceProvider efCacheServiceProvider,
        IEggDefectService eggDefectService,
        IEggGraderProductionSystemMappingService eggGraderProductionSystemMappingService,
        IEggGraderService eggGraderService,
        IEggGraderProductService eggGraderProductService,
        IEggGraderTypeService eggGraderTypeService,
        IEggGradeService eggGradeService,
        IEggProducerSiteService eggProducerSiteService,
        IEggProductionSystemService eggProductionSystemService,
        IEggSizeService eggSizeService,
        IEmployeeService employeeService,
        IHandlingUnitTypeService handlingUnitTypeService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        ILocationService locationService,
        ILocationTypeService locationTypeService,
        ILotService lotService,
        ILotTypeService lotTypeService,
        IOfflineShipmentService offlineShipmentService,
        IPackagingMaterialService packagingMaterialService,
        IPackagingMaterialTypeService packagingMaterialTypeService,
        IPackSpecLevelService packSpecLevelService,
        IPackSpecMaterialService packSpecMaterialService,
        IPackSpecProductService packSpecProductService,
        IPackSpecService packSpecService,
        IProductHandlingUnitTypeMappingService productHandlingUnitTypeMappingService,
        IProductPackagingService productPackagingService,
        IProductTypeService productTypeService,
        IProductionBatchService productionBatchService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        IProductEggSizeMappingService ProductEggSizeMappingService,
        IProductService productService,
        IRoleService roleService,
        ISequenceCounterService sequenceCounterService,
        ISeriesService seriesService,
        IStockTrackingTypeService stockTrackingTypeService,
        ISupplierService supplierService,
        Server.Interfaces.ITerminalLogWriter terminalLogWriter,
        ITerminalService terminalService,
        ITerminalTypeService terminalTypeService,
        ITerminalScreenService terminalScreenService,
        ITerminalStateService terminalStateService,
        ITerminalTemplateService terminalTemplateService,
        ITerminalTemplateScreenService terminalTemplateScreenService,
        ITerminalPrinterService terminalPrinterService,
        ITradeLotService tradeLotService,
        IUOMService uomService,
        IUOMCategoryService uomCategoryService,
        IUserService userService,
        IVehicleService vehicleService,
        VelopackService velopackService,
        Reporting.Interfaces.IReportFileService reportFileService)
    {
        // Plain assignments. A dependency added to the hub needs a field, a parameter and a line
        // here, or its field stays null.
        _logger = logger;
        _hostApplicationLifetime = hostApplicationLifetime;
        _addressService = addressService;
        _appHelperService = appHelperService;
        _authService = authService;
        _bomService = bomService;
        _carrierService = carrierService;
        _jalmeRelService = jalmeRelService;
        _companyService = companyService;
        _countryService = countryService;
        _customerService = customerService;
        _diagnosticsService = diagnosticsService;
        _documentService = documentService;
        _documentLeaseStore = documentLeaseStore;
        _documentLineService = documentLineService;
        _documentLineAllocationService = documentLineAllocationService;
        _documentStatusService = documentStatusService;
        _documentTypeService = documentTypeService;
        _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
        _driverService = driverService;
        _efCacheServiceProvider = efCacheServiceProvider;
        _eggDefectService = eggDefectService;
        _eggGraderProductionSystemMappingService = eggGraderProductionSystemMappingService;
        _eggGraderService = eggGraderService;
        _eggGraderProductService = eggGraderProductService;
        _eggGraderTypeService = eggGraderTypeService;
        _eggGradeService = eggGradeService;
        _eggProducerSiteService = eggProducerSiteService;
        _eggProductionSystemService = eggProductionSystemService;
        _eggSizeService = eggSizeService;
        _employeeService = employeeService;
        _handlingUnitService = handlingUnitService;
        _handlingUnitTypeService = handlingUnitTypeService;
        _inventoryService = inventoryService;
        _productHandlingUnitTypeMappingService = productHandlingUnitTypeMappingService;
        _locationService = locationService;
        _locationTypeService = locationTypeService;
        _lotService = lotService;
        _lotTypeService = lotTypeService;
        _offlineShipmentService = offlineShipmentService;
        _packagingMaterialService = packagingMaterialService;
        _packagingMaterialTypeService = packagingMaterialTypeService;
        _packSpecLevelService = packSpecLevelService;
        _packSpecMaterialService = packSpecMaterialService;
        _packSpecProductService = packSpecProductService;
        _packSpecService = packSpecService;
        _productPackagingService = productPackagingService;
        _productTypeService = productTypeService;
        _ProductEggSizeMappingService = ProductEggSizeMappingService;
        _productService = productService;
        _productionBatchService = productionBatchService;
        _productionRunService = productionRunService;
        _productionRunStatusService = productionRunStatusService;
        _productionRunSupplyStatusService = productionRunSupplyStatusService;
        _productionStateService = productionStateService;
        _roleService = roleService;
        _sequenceCounterService = sequenceCounterService;
        _seriesService = seriesService;
        _stockTrackingTypeService = stockTrackingTypeService;
        _supplierService = supplierService;
        _terminalLogWriter = terminalLogWriter;
        _terminalService = terminalService;
        _terminalScreenService = terminalScreenService;
        _terminalStateService = terminalStateService;
        _terminalTemplateService = terminalTemplateService;
        _terminalTemplateScreenService = terminalTemplateScreenService;
        _terminalTypeService = terminalTypeService;
        _terminalPrinterService = terminalPrinterService;
        _tradeLotService = tradeLotService;
        _uomService = uomService;
        _uomCategoryService = uomCategoryService;
        _userService = userService;
        _vehicleService = vehicleService;
        _velopackService = velopackService;
        _reportFileService = reportFileService;
    }


    /// <summary>
    /// The base call runs first; terminal tracking follows. Connections without an HTTP context, or
    /// without a non-blank TerminalId query value, are treated as ordinary clients: they are
    /// neither tracked nor announced.
    /// </summary>
    public override async Task OnConnectedAsync()
    {
        await base.OnConnectedAsync();
        if (Context.GetHttpContext() is not { } httpContext) return;
        var terminalIdString = httpContext.Request.Query["TerminalId"].ToString();
        if (string.IsNullOrWhiteSpace(terminalIdString)) return;
        // new Guid throws FormatException on text that is not a GUID. That exception leaves the
        // method before any map entry is written.
        var terminalId = new Guid(terminalIdString);
        // Keyed by terminal, so a reconnecting terminal overwrites its old connection id. Example:
        // terminal T on connection "a" reconnects as "b", and the map then holds T→"b" only.
        _terminalConnections[terminalId] = Context.ConnectionId;
        _terminalConnections.AddOrUpdate(terminalId, Context.ConnectionId, (key, oldValue) => Context.ConnectionId);
        // The map entry stays even when no terminal row exists for the id. In that case other
        // clients simply get no Terminal_Connected notice.
        if (await _terminalService.FindByIdAsync(terminalId) is { } terminal)
        {
            // Clients.Others excludes the connecting terminal itself. The call is not awaited, so
            // OnConnectedAsync returns without waiting for delivery.
            Clients.Others.Terminal_Connected(terminal);
        }
    }

    /// <summary>
    /// The map is keyed by terminal id, not connection id. Finding the terminals of the closing
    /// connection therefore needs a scan of every value.
    /// </summary>
    public override async Task OnDisconnectedAsync(Exception? exception)
    {
        await base.OnDisconnectedAsync(exception);

        // Matching keys are collected first and removed afterwards, so the map is not changed
        // while the loop is still enumerating it.
        var terminalIds = new List<Guid>();
        foreach (var kvp in _terminalConnections)
        {
            // Only entries that still point at this exact connection match. If terminal T already
            // reconnected as "b" before "a" finished disconnecting, T→"b" does not match "a" and
            // survives.
            if (kvp.Value == Context.ConnectionId)
            {
                terminalIds.Add(kvp.Key);
            }
        }

        foreach (var terminalId in terminalIds)
        {
            // TryRemove tolerates a key that is already gone, for example if another call removed
            // it in between.
            _terminalConnections.TryRemove(terminalId, out _);
            // The removal happens whether or not the terminal row exists. The
            // Terminal_Disconnected broadcast goes out only when the row is found, and, like the
            // connect notice, it is not awaited.
            if (await _terminalService.FindByIdAsync(terminalId) is { } terminal)
            {
                Clients.Others.Terminal_Disconnected(terminal);
            }
        }
    }

    #region Cache

    /// <summary>
    /// Drops every entry from the EF Core second-level query cache, not only one entity's.
    /// Subsequent cached queries go back to the database. There is no await, so the method
    /// completes synchronously.
    /// </summary>
    public async Task Cache_ClearServerCacheAsync()
    {
        _efCacheServiceProvider.ClearAllCachedEntries();
    }

    #endregion

    #region Release

    /// <summary>
    /// Returns the application helper's InstanceId as-is. Clients can compare it between calls to
    /// tell whether they are talking to the same server instance.
    /// </summary>
    public async Task<Guid> Release_GetInstanceIdAsync()
    {
        return _appHelperService.InstanceId;
    }

    /// <summary>
    /// ToFullString keeps any prerelease and metadata parts, so the returned text may be longer
    /// than major.minor.patch.
    /// </summary>
    public Task<SemanticVersionDto> Release_GetServerVersionAsync()
    {
        var version = _appHelperService.RuntimeVersion;
        var versionDto = new SemanticVersionDto
        {
            Version = version.ToFullString()
        };
        return Task.FromResult(versionDto);
    }

    /// <summary>
    /// Reports an update only when every ApplicationType has a package and all of them share one
    /// version. Example: Server 1.4.0 and every other type 1.4.0 gives "1.4.0". If any type lacks a
    /// package, or one is 1.3.9, the result is null.
    /// </summary>
    public async Task<SemanticVersionDto?> Release_CheckForServerUpdatesAsync()
    {
        SemanticVersion? result = null;
        // The loop sets result on its first pass. The dereference after the loop therefore relies
        // on ApplicationType having at least one member.
        foreach (var applicationType in Enum.GetValues<ApplicationType>())
        {
            var asset = await _velopackService.GetLatestUpdatePackage(applicationType);
            if (asset is null) return null;
            // The first package's version becomes the reference. Each later package must equal it,
            // including any prerelease part, or the method returns null at once.
            result ??= asset.Version;
            if (result != asset.Version) return null;
        }
        // Rebuilds the version from major, minor and patch only, with empty prerelease and
        // metadata. Example: 1.4.0-rc.1+build7 is reported as "1.4.0".
        var semanticVersion = new SemanticVersion(result!.Major, result.Minor, result.Patch, "", "");
        var versionDto = new SemanticVersionDto
        {
            Version = semanticVersion.ToFullString()
        };
        return versionDto;
    }

    /// <summary>
    /// Returns false when the update cannot be started and true once it has been scheduled. A true
    /// result does not mean the update has already been installed.
    /// </summary>
    public async Task<bool> Release_ApplyServerUpdateAsync(SemanticVersionDto semanticVersionDto)
    {
        // An unparseable version string throws instead of returning false, so the caller sees an
        // exception rather than a refusal.
        if (!SemanticVersion.TryParse(semanticVersionDto.Version, out var semanticVersion))
        {
            throw new Exception("Não foi possivel deserializar a versao");
        }
        // Only the Server package is checked here, even though the update check compares every
        // application type.
        var asset = await _velopackService.GetLatestUpdatePackage(ApplicationType.Server);
        if (asset is null)
        {
            if (_logger.IsEnabled(LogLevel.Debug))
            {
                _logger.LogDebug("ApplyServerUpdateAsync ({semanticVersion}) - asset is null", semanticVersion);
            }
            return false;
        }
        // The requested version must equal the package's version exactly. A client asking for a
        // version other than the latest Server package is refused with false.
        if (asset.Version != semanticVersion)
        {
            if (_logger.IsEnabled(LogLevel.Debug))
            {
                _logger.LogDebug("ApplyServerUpdateAsync ({semanticVersion}) - version mismatch: {assetVersion}", semanticVersion, asset.Version);
            }
            return false;
        }

        // Copy the .nupkg file to the packages folder
        var sourceFile = Path.Join(_appHelperService.UpdatesDirectory, nameof(ApplicationType.Server), asset.FileName);
        // The copy goes from the Server subfolder of the updates directory into the packages
        // folder under the permanent directory. overwrite: true lets a retry replace an earlier
        // copy. File.Copy throws if the source file does not exist.
        var destinationFile = Path.Join(_appHelperService.PermanentDirectory, "packages", asset.FileName);
        File.Copy(sourceFile, destinationFile, overwrite: true);

        // https://docs.velopack.io/integrating/restart
        var mgr = new UpdateManager(Path.GetFullPath(asset.FileName));
        // The update runs on a background task so this hub call can return true to the client
        // first. The 500 ms delay gives that response time to go out before shutdown starts.
        // WaitExitThenApplyUpdates hands the apply step to Velopack to run after this process
        // exits. StopApplication then begins the host shutdown that lets that happen.
        _ = Task.Run(async () =>
        {
            await Task.Delay(500);
            mgr.WaitExitThenApplyUpdates(asset);
            _hostApplicationLifetime.StopApplication();
        });
        return true;
    }

    #endregion

    #region Hub

    /// <summary>
    /// Keys.ToList takes a snapshot copy, so terminals that connect or disconnect later do not
    /// change the returned list. Task.FromResult only wraps a value that is already computed.
    /// </summary>
    public async Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync()
    {
        var result = await Task.FromResult(_terminalConnections.Keys.ToList());
        return result;
    }


    #endregion

    #region Auth

    /// <summary>
    /// Credential checking and the shape of the result belong entirely to the auth service. The hub
    /// adds nothing before or after the call.
    /// </summary>
    public async Task<AuthLoginResult> Auth_Login(string username, string password)
    {
        var result = await _authService.Login(username, password);
        return result;
    }

    /// <summary>
    /// Login by PIN code alone, passed straight to the auth service.
    /// </summary>
    public async Task<AuthLoginResult> Auth_LoginWithPinCode(string pinCode)
    {
        var result = await _authService.LoginWithPinCode(pinCode);
        return result;
    }

    #endregion

    #region Address

    /// <summary>
    /// includes and includeDeleted are passed through unchanged. Whether soft-deleted addresses
    /// appear is decided by the service.
    /// </summary>
    public async Task<List<Address>> Address_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _addressService.GetAllAsync(includes, includeDeleted);
        return result;
    }

    #endregion

    #region Carrier

    /// <summary>
    /// Returns null when the service finds no carrier for the id. includes is forwarded as given.
    /// </summary>
    public async Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[]? includes = null)
    {
        var result = await _carrierService.FindByIdAsync(id, includes);
        return result;
    }

    /// <summary>
    /// Same lookup as by id, but by carrier code. Matching rules such as case handling are up to
    /// the service.
    /// </summary>
    public async Task<Carrier?> Carrier_FindByCodeAsync(string code, string[]? includes = null)
    {
        var result = await _carrierService.FindByCodeAsync(code, includes);
        return result;
    }

    /// <summary>
    /// Looks a carrier up by VAT number. Like the other finds, it returns null when nothing
    /// matches.
    /// </summary>
    public async Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[]? includes = null)
    {
        var result = await _carrierService.FindByVatNumberAsync(vatNumber, includes);
        return result;
    }

    /// <summary>
    /// search, filter, includes and includeDeleted all go to the service unchanged. The hub applies
    /// no defaults of its own.
    /// </summary>
    public async Task<List<Carrier>> Carrier_GetAllAsync(string? search = null, CarrierFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        var result = await _carrierService.GetAllAsync(search, filter, includes, includeDeleted);
        return result;
    }

    /// <summary>
    /// The client sends ordering as serializable criteria. Each one is converted to a typed
    /// criterion for Carrier before the service builds the query. A null list stays null rather
    /// than becoming an empty list.
    /// </summary>
    public async Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, CarrierFilter? filter = null, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Carrier>(soc)).ToList();
        var result = await _carrierService.GetPaginatedAsync(pageNumber, pageSize, search, filter, orderCriterion, includes);
        return result;
    }

    /// <summary>
    /// Same conversion as the paginated query. The first carrier is determined by the converted
    /// ordering.
    /// </summary>
    public async Task<Carrier?> Carrier_GetFirstAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Carrier>(soc)).ToList();
        var result = await _carrierService.GetFirstAsync(orderCriterion, includes);
        return result;
    }

    /// <summary>
    /// Mirrors the first-carrier query but asks the service for the last carrier under the same
    /// ordering.
    /// </summary>
    public async Task<Carrier?> Carrier_GetLastAsync(List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Carrier>(soc)).ToList();
        var result = await _carrierService.GetLastAsync(orderCriterion, includes);
        return result;
    }

    /// <summary>
    /// currentId marks the carrier the caller is positioned on. The service picks the following one
    /// under the converted ordering, so the client should pass the same criteria it used to reach
    /// currentId.
    /// </summary>
    public async Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<SerializableOrderCriterion>? serializableOrderCriterion = null, string[]? includes = null)
    {
        var orderCriterion = serializableOrderCriterion?.Select(soc => SerializableOrderCriterion.ToOrderCriterion<Shared.Common.Entities.Carrier>(soc)).ToList();
        var result = await _carrierService.GetNextAsync(currentId, orderCriterion, includes);
        return result;
    }

    #endregion

}
