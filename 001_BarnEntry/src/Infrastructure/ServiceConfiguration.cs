/*
 * Builds the application's dependency-injection container in one pass, which the host calls once
 * before resolving anything. It sets up Serilog-backed logging, a shared application helper whose
 * data directory locates the SQLite database, and a scoped EF Core context on that file. Most
 * repositories and domain services are transient, so each resolution gets a fresh object while
 * scoped dependencies are shared within the resolving scope. Document and trade-lot services are
 * also registered under "Api" and "DB" keys so callers can choose a backend. API clients, event
 * storage, settings, sync and session managers are singletons whose state lasts for the whole
 * process.
 */
using Data.Context.DbContexts;
using Data.Context.Interceptors;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using BarnEntry.Configuration;
using BarnEntry.Services;
using BarnEntry.Managers;
using BarnEntry.Hubs;
using Reporting.Services;
using Reporting.Interfaces;
using Serilog;
using Shared.Client.Interfaces;
using Shared.Client.Network;
using Shared.Client.Processors;
using Shared.Client.Services;
using Shared.Client.Managers;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.DB.Interfaces;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.Events.Services;
using Shared.Events.Interfaces;
using Velopack.Locators;

namespace BarnEntry.Infrastructure;

/// <summary>
/// Holds only the static registration method and no state, so it can be called without an instance.
/// </summary>
public static class ServiceConfiguration
{
    /// <summary>
    /// Only registers types; no factory lambda here runs until the first resolution of its service,
    /// so failures such as a missing install locator surface then, not during this call.
    /// </summary>
    public static void ConfigureServices(IServiceCollection collection)
    {
        collection.AddLogging(loggingBuilder =>
        {
            // With dispose set to true, the Serilog logger is disposed together with the logger
            // provider, which flushes buffered sinks when the container is disposed.
            loggingBuilder.AddSerilog(dispose: true);
            // Suppress framework logging in hostless apps —
            // informational messages aren't actionable without console/stdout logging
            loggingBuilder.SetMinimumLevel(LogLevel.Warning);
        });

        // The factory runs once, on the first request for IAppHelperService, and that instance is
        // reused for the rest of the process, including by every DbContext options build.
        collection.AddSingleton<IAppHelperService>(serviceProvider =>
        {
            // The null-forgiving operator only silences the compiler; if no locator is returned
            // for the platform, the next line throws a NullReferenceException at first resolution.
            var velopackLocator = VelopackLocator.CreateDefaultForPlatform()!;

            // Null when no installed version is found, and that null is passed through as both the
            // flag and the version.
            var currentlyInstalledVersion = velopackLocator.CurrentlyInstalledVersion;

            // The boolean argument is derived from the version, e.g. a found version gives true
            // plus that version, and none gives false plus null.
            return new AppHelperService(Shared.Common.Enums.ApplicationType.BarnEntry, currentlyInstalledVersion != null, currentlyInstalledVersion);
        });
        // A singleton, so every consumer resolving it shares one instance for the process
        // lifetime.
        collection.AddSingleton<SqliteWalInterceptor>();
        // Both the options and the context are scoped, so this lambda runs once per scope and
        // re-reads the helper's data directory each time instead of caching options at the root.
        collection.AddDbContext<AppDbContext>((serviceProvider, options) =>
                {
                    var helper = serviceProvider.GetRequiredService<IAppHelperService>();
                    // Path.Join inserts one separator, e.g. a directory of C:\Data\Barn Entry
                    // gives C:\Data\Barn Entry\Database.db.
                    var dbPath = Path.Join(helper.PermanentDataDirectory, "Database.db");
                    // The path is quoted in the connection string so spaces or semicolons in it do
                    // not split the Data Source value, and migrations are loaded from the named
                    // assembly rather than the one holding AppDbContext.
                    options.UseSqlite($"Data Source=\"{dbPath}\"", b => b.MigrationsAssembly("Migrations.Sqlite"))
                    .EnableSensitiveDataLogging(false);
                },optionsLifetime: ServiceLifetime.Scoped,contextLifetime:  ServiceLifetime.Scoped);

        // Each repository is transient, so every injection gets a new object; any scoped
        // dependency it takes, such as the context, is the one from the scope that resolved it.
        collection.AddTransient<IAddressRepository,  DBAddressRepository>();
        collection.AddTransient<IBOMRepository,  DBBOMRepository>();
        collection.AddTransient<IBOMLineRepository,  DBBOMLineRepository>();
        collection.AddTransient<ICarrierRepository,  DBCarrierRepository>();
        collection.AddTransient<ICompanyRepository,  DBCompanyRepository>();
        collection.AddTransient<ICountryRepository,  DBCountryRepository>();
        collection.AddTransient<ICustomerRepository,  DBCustomerRepository>();
        collection.AddTransient<IDriverRepository,  DBDriverRepository>();
        collection.AddTransient<IDocumentLineRepository,  DBDocumentLineRepository>();
        collection.AddTransient<IDocumentLineAllocationRepository,  DBDocumentLineAllocationRepository>();
        collection.AddTransient<IDocumentProductionBatchRepository,  DBDocumentProductionBatchRepository>();
        collection.AddTransient<IDocumentTypeRepository,  DBDocumentTypeRepository>();
        collection.AddTransient<IDocumentTypeDocumentStatusMappingRepository,  DBDocumentTypeDocumentStatusMappingRepository>();
        collection.AddTransient<IDocumentStatusRepository,  DBDocumentStatusRepository>();
        collection.AddTransient<IDocumentStatusChangeRepository,  DBDocumentStatusChangeRepository>();
        collection.AddTransient<IEggDefectRepository,  DBEggDefectRepository>();
        collection.AddTransient<IEggGradeRepository,  DBEggGradeRepository>();
        collection.AddTransient<IEggGraderRepository,  DBEggGraderRepository>();
        collection.AddTransient<IEggGraderEquipmentRepository,  DBEggGraderEquipmentRepository>();
        collection.AddTransient<IEggGraderEquipmentConsumableRepository,  DBEggGraderEquipmentConsumableRepository>();
        collection.AddTransient<IEggGraderLayingHouseRepository,  DBEggGraderLayingHouseRepository>();
        collection.AddTransient<IEggGraderProductMappingRepository,  DBEggGraderProductMappingRepository>();
        collection.AddTransient<IEggProducerSiteRepository,  DBEggProducerSiteRepository>();
        collection.AddTransient<IEggProductionSystemRepository,  DBEggProductionSystemRepository>();
        collection.AddTransient<IEggSizeRepository,  DBEggSizeRepository>();
        collection.AddTransient<IEmployeeRepository,  DBEmployeeRepository>();
        collection.AddTransient<IInventoryRepository,  DBInventoryRepository>();
        collection.AddTransient<ILocationRepository,  DBLocationRepository>();
        collection.AddTransient<ILocationTypeRepository,  DBLocationTypeRepository>();
        collection.AddTransient<ILotRepository,  DBLotRepository>();
        collection.AddTransient<ILotTypeRepository,  DBLotTypeRepository>();
        collection.AddTransient<IHandlingUnitRepository,  DBHandlingUnitRepository>();
        collection.AddTransient<IHandlingUnitTypeRepository,  DBHandlingUnitTypeRepository>();
        collection.AddTransient<IOfflineShipmentRepository,  DBOfflineShipmentRepository>();
        collection.AddTransient<IOfflineShipmentLineRepository,  DBOfflineShipmentLineRepository>();
        collection.AddTransient<IOfflineShipmentLineAllocationRepository,  DBOfflineShipmentLineAllocationRepository>();
        collection.AddTransient<IPackagingMaterialAllocationRepository,  DBPackagingMaterialAllocationRepository>();
        collection.AddTransient<IPackSpecLevelRepository,  DBPackSpecLevelRepository>();
        collection.AddTransient<IPackSpecMaterialRepository,  DBPackSpecMaterialRepository>();
        collection.AddTransient<IPackSpecRepository,  DBPackSpecRepository>();
        collection.AddTransient<IPackSpecOperationTypeRepository,  DBPackSpecOperationTypeRepository>();
        collection.AddTransient<IPackSpecProductRepository,  DBPackSpecProductRepository>();
        collection.AddTransient<IProductHandlingUnitTypeMappingRepository,  DBProductHandlingUnitTypeMappingRepository>();
        collection.AddTransient<IProductEggSizeMappingRepository,  DBProductEggSizeMappingRepository>();
        collection.AddTransient<IProductLocationStockSettingRepository,  DBProductLocationStockSettingRepository>();
        collection.AddTransient<IProductPackagingRepository,  DBProductPackagingRepository>();
        collection.AddTransient<IProductPackagingLineRepository,  DBProductPackagingLineRepository>();
        collection.AddTransient<IProductionBatchRepository,  DBProductionBatchRepository>();
        collection.AddTransient<IProductionRunProductBatchRepository,  DBProductionRunProductBatchRepository>();
        collection.AddTransient<IProductionRunStatusRepository,  DBProductionRunStatusRepository>();
        collection.AddTransient<IProductionRunSupplyRepository,  DBProductionRunSupplyRepository>();
        collection.AddTransient<IProductionRunSupplyBatchRepository,  DBProductionRunSupplyBatchRepository>();
        collection.AddTransient<IProductionRunSupplyStatusRepository,  DBProductionRunSupplyStatusRepository>();
        collection.AddTransient<IProductRepository,  DBProductRepository>();
        collection.AddTransient<IProductSupplierRepository,  DBProductSupplierRepository>();
        collection.AddTransient<IProductionStateRepository,  DBProductionStateRepository>();
        collection.AddTransient<IProductTypeRepository,  DBProductTypeRepository>();
        collection.AddTransient<IProductUomRepository,  DBProductUomRepository>();
        collection.AddTransient<IProductionRunRepository,  DBProductionRunRepository>();
        collection.AddTransient<IProductionRunBoxRepository,  DBProductionRunBoxRepository>();
        collection.AddTransient<IProductionRunProductRepository,  DBProductionRunProductRepository>();
        collection.AddTransient<ISequenceCounterRepository,  DBSequenceCounterRepository>();
        collection.AddTransient<ISeriesRepository,  DBSeriesRepository>();
        collection.AddTransient<IStockTrackingTypeRepository,  DBStockTrackingTypeRepository>();
        collection.AddTransient<ITerminalRepository,  DBTerminalRepository>();
        collection.AddTransient<ITerminalScreenRepository,  DBTerminalScreenRepository>();
        collection.AddTransient<ITerminalStateRepository,  DBTerminalStateRepository>();
        collection.AddTransient<ITerminalDocumentTemplateRuleRepository,  DBTerminalDocumentTemplateRuleRepository>();
        collection.AddTransient<ITerminalQuickLocationRepository,  DBTerminalQuickLocationRepository>();
        collection.AddTransient<ITerminalTemplateRepository,  DBTerminalTemplateRepository>();
        collection.AddTransient<ITerminalTemplateScreenRepository,  DBTerminalTemplateScreenRepository>();
        collection.AddTransient<IUOMRepository,  DBUOMRepository>();
        collection.AddTransient<IUOMCategoryRepository,  DBUOMCategoryRepository>();
        collection.AddTransient<IUserRepository,  DBUserRepository>();
        collection.AddTransient<IUserRoleRepository,  DBUserRoleRepository>();
        collection.AddTransient<ISupplierRepository,  DBSupplierRepository>();
        collection.AddTransient<IVehicleRepository,  DBVehicleRepository>();
        collection.AddTransient<ITradeLotRepository,  DBTradeLotRepository>();
        
        // Registered apart from the block above but with the same transient lifetime, so its
        // placement does not change behaviour.
        collection.AddTransient<IDocumentRepository, DBDocumentRepository>();

        // Services follow the repository pattern of one interface to one implementation; resolving
        // an interface with no registration throws at runtime.
        collection.AddTransient<IAuthService, DBAuthService>();
        collection.AddTransient<ICarrierService, DBCarrierService>();
        collection.AddTransient<ICompanyService, DBCompanyService>();
        collection.AddTransient<ICountryService, DBCountryService>();

        // Keyed registrations sit apart from unkeyed ones, so a consumer must ask for the "Api" or
        // "DB" key explicitly to get one of these.
        collection.AddKeyedTransient<IDocumentService,ApiDocumentService>("Api");
        collection.AddKeyedTransient<IDocumentService,DBDocumentService>("DB");
        // The unkeyed registration is what plain constructor injection of IDocumentService
        // receives, and it uses the database implementation.
        collection.AddTransient<IDocumentService,DBDocumentService>();
        collection.AddTransient<IDriverService, DBDriverService>();
        collection.AddTransient<IDocumentTypeDocumentStatusMappingService,  DBDocumentTypeDocumentStatusMappingService>();
        collection.AddTransient<IEggDefectService,  DBEggDefectService>();
        collection.AddTransient<IEggGraderService,  DBEggGraderService>();
        collection.AddTransient<IEggProductionSystemService,  DBEggProductionSystemService>();
        collection.AddTransient<IEggProducerSiteService, DBEggProducerSiteService>();
        collection.AddTransient<IEmployeeService,  DBEmployeeService>();
        collection.AddTransient<ILocationService,  DBLocationService>();
        collection.AddTransient<ILocationTypeService,  DBLocationTypeService>();
        collection.AddTransient<ILotService,  DBLotService>();
        collection.AddTransient<ILotTypeService,  DBLotTypeService>();
        // Plain injection of ITradeLotService resolves this database implementation; the keyed
        // "DB" and "Api" registrations further down do not affect it.
        collection.AddTransient<ITradeLotService,  DBTradeLotService>();
        collection.AddTransient<IHandlingUnitService,  DBHandlingUnitService>();
        collection.AddTransient<IHandlingUnitTypeService,  DBHandlingUnitTypeService>();
        collection.AddTransient<IInventoryService,  DBInventoryService>();
        collection.AddTransient<IOfflineShipmentService,  DBOfflineShipmentService>();
        collection.AddTransient<IPackagingMaterialService,  DBPackagingMaterialService>();
        collection.AddTransient<IProductHandlingUnitTypeMappingService,  DBProductHandlingUnitTypeMappingService>();
        collection.AddTransient<IProductService,  DBProductService>();
        // Unlike its neighbours, plain injection of IProductPackagingService gets the API-backed
        // implementation.
        collection.AddTransient<IProductPackagingService,  ApiProductPackagingService>();
        collection.AddTransient<IProductTypeService,  DBProductTypeService>();
        collection.AddTransient<IProductionRunService,  DBProductionRunService>();
        collection.AddTransient<IProductionBatchService,  DBProductionBatchService>();
        collection.AddTransient<IProductionRunStatusService,  DBProductionRunStatusService>();
        collection.AddTransient<IProductionRunSupplyStatusService, DBProductionRunSupplyStatusService>();
        collection.AddTransient<IProductionStateService, DBProductionStateService>();
        collection.AddTransient<ISequenceCounterService,  DBSequenceCounterService>();
        collection.AddTransient<ISeriesService,  DBSeriesService>();
        // Registered by concrete type, so consumers must depend on SeriesHelperService itself; an
        // interface request will not find it.
        collection.AddTransient<SeriesHelperService>();
        collection.AddTransient<ISupplierService,  DBSupplierService>();
        collection.AddTransient<ITerminalService,  DBTerminalService>();
        collection.AddTransient<TerminalHelperService>();
        collection.AddTransient<ITerminalScreenService,  DBTerminalScreenService>();
        collection.AddTransient<ITerminalStateService,  DBTerminalStateService>();
        collection.AddTransient<ITerminalTemplateService,  DBTerminalTemplateService>();
        // The replenishment and stock-movement helpers are also concrete transient registrations,
        // created fresh for each consumer.
        collection.AddTransient<ProductionReplenishmentService>();
        collection.AddTransient<StockMovementHelperService>();
        // These keys duplicate the unkeyed ITradeLotService registration, so both the default and
        // the keyed forms can be resolved.
        collection.AddKeyedTransient<ITradeLotService, DBTradeLotService>("DB");
        collection.AddKeyedTransient<ITradeLotService, ApiTradeLotService>("Api");
        collection.AddTransient<IUOMService,  DBUOMService>();
        collection.AddTransient<IUserService,  DBUserService>();
        collection.AddTransient<IDocumentLineService,  DBDocumentLineService>();
        collection.AddTransient<IDocumentStatusService,  DBDocumentStatusService>();
        collection.AddTransient<IDocumentTypeService,  DBDocumentTypeService>();
        collection.AddTransient<IVehicleService,  DBVehicleService>();
        
        // Report types and report files are transient; the file service stores reports through the
        // local implementation rather than the API.
        collection.AddTransient<ReportTypeService>();
        collection.AddTransient<IReportFileService, LocalReportFileService>();
        
        // The release service and barcode processor are concrete transient types, each consumer
        // receiving its own instance.
        collection.AddTransient<ApiReleaseService>();
        collection.AddTransient<BarcodeProcessor>();
        // The API client and hub client are singletons, so any connection or session state they
        // hold is shared by every consumer for the life of the process.
        collection.AddSingleton<IApiClient, ApiClient>();
        collection.AddSingleton<IApiHubClient, ApiHubClient>();

        // These singletons share their state across the whole app; because the DbContext is
        // scoped, any database-backed service they need should come from a created scope rather
        // than direct injection, or one context would be held for the app's lifetime.
        collection.AddSingleton<IEntityEventStore, EntityEventStore>();
        collection.AddSingleton<SettingsManager>();
        collection.AddSingleton<DBSyncManager>();
        // IDocumentSynchronizer is a singleton even though DBSyncManager, registered just before
        // it, is resolved by concrete type; each gets exactly one instance.
        collection.AddSingleton<IDocumentSynchronizer, DocumentSynchronizer>();
        // If another unkeyed implementation of any service above is added later, the last
        // registration wins for single-instance injection, so order matters when duplicating
        // registrations.
        collection.AddSingleton<SessionManager>();

    }
}
