/*
 * Registers every service the server resolves through dependency injection: logging, caching,
 * update and install helpers, settings, the EF Core database context, and a long list of
 * repository and service pairs. Settings are loaded on demand and decide, each time a context's
 * options are built, whether AppDbContext talks to SQLite or SQL Server. Repositories and most
 * services are transient, a few are scoped, and some stores are singletons. Because AppDbContext
 * gets the default scoped lifetime, the transient and scoped services resolved in one scope share
 * one context. Nothing here is resolved yet; factories and lambdas run only when the built
 * provider first asks for their type.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Channels;
using EFCoreSecondLevelCacheInterceptor;
using Microsoft.Extensions.DependencyInjection;
using Server.Configuration;
using Reporting.Interfaces;
using Reporting;
using Reporting.Services;
using Server.Interfaces;
using Server.Services;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.DB.Repositories;
using Shared.DB.Services;
using Shared.DB.Interfaces;
using System.Diagnostics.CodeAnalysis;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.HttpOverrides;
using Microsoft.Extensions.Logging;
using Serilog;
using Microsoft.EntityFrameworkCore;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Data.Context.Interfaces;
using Data.Context.Services;
using Shared.DB.Validators;
using Shared.Common.Enums;
using Velopack;
using Velopack.Locators;
using Data.Context.DbContexts;

namespace Server.Infrastructure;

/// <summary>
/// Holds only the registration step; it keeps no state, so calling it twice on the same collection
/// registers everything twice.
/// </summary>
public static class ServiceConfiguration
{
    /// <summary>
    /// Must run before the service provider is built; after that, added registrations are not seen
    /// by the provider.
    /// </summary>
    public static void ConfigureServices(IServiceCollection services)
    {
        // Registers the second-level cache services, including the SecondLevelCacheInterceptor
        // that the SQL Server branch of the context setup resolves later.
        services.AddEFSecondLevelCache(options =>
        {
            // Keeps cached query results in process memory under keys prefixed "EF_", so they are
            // lost on restart and not shared between server processes. If the cache provider
            // fails, queries go straight to the database and caching is retried after one minute.
            // Every query is cached, and each entry expires a fixed 30 minutes after it is stored,
            // whether or not it is read again.
            options.UseMemoryCacheProvider()
                .ConfigureLogging(false)
                .UseCacheKeyPrefix("EF_")
                .UseDbCallsIfCachingProviderIsDown(TimeSpan.FromMinutes(1))
                .CacheAllQueries(CacheExpirationMode.Absolute, TimeSpan.FromMinutes(30));
        });

        // Adds the IMemoryCache that the in-memory cache provider and any other consumers of the
        // memory cache resolve.
        services.AddMemoryCache();
        // Routes Microsoft.Extensions.Logging through Serilog and sets the minimum level.
        // Serilog's own sinks and levels are configured elsewhere.
        services.AddLogging(loggingBuilder =>
        {
            // With dispose set to true, the Serilog logger is flushed and disposed when the
            // logging provider is disposed at shutdown.
            loggingBuilder.AddSerilog(dispose: true);
            // Only Warning and above pass this filter, so Information and Debug calls from the app
            // and from EF Core are dropped here, even if Serilog would accept them.
            loggingBuilder.SetMinimumLevel(LogLevel.Warning);
        });

        // A singleton, so one instance is shared by every consumer for the process lifetime.
        services.AddSingleton<VelopackService>();
        // The factory runs once, on first resolution, so the install check below is done once and
        // its result is fixed for the life of the process.
        services.AddSingleton<IAppHelperService>(serviceProvider =>
        {
            // The locator describes the current Velopack installation for this operating system.
            var locator     = VelopackLocator.CreateDefaultForPlatform();
            var currentVersion = locator.CurrentlyInstalledVersion;
            // A null installed version is taken to mean the app is not running from a Velopack
            // install. In that case, isInstalled is false and a null version is passed on.
            var isInstalled = locator.CurrentlyInstalledVersion != null;

            // The application type is fixed to Server for this host.
            return new AppHelperService(ApplicationType.Server, isInstalled, currentVersion);
        });

        // Scoped, so within one scope it shares that scope's AppDbContext with the repositories it
        // uses.
        services.AddScoped<IMigrationService, EfCoreMigrationService>();
        services.AddTransient<Services.UpdateDownloaderService>();
        // Hosted services are started and stopped with the host. This one is created once and
        // lives for the whole run.
        services.AddHostedService<BackgroundServices.UpdateDownloadBackgroundService>();
        services.AddSingleton<SettingsManager>();
        // Transient, so every resolution calls LoadSettings again. Consumers get a fresh object
        // each time, and a change they make to one instance does not show up in another.
        services.AddTransient<AppSettings>(serviceProvider =>
        {
            var settingsManager = serviceProvider.GetRequiredService<SettingsManager>();
            return settingsManager.LoadSettings();
        });

        // AddDbContext gives AppDbContext a scoped lifetime. This callback runs when a scope first
        // builds the context's options, so a changed database setting takes effect for new scopes
        // without a restart.
        services.AddDbContext<AppDbContext>((serviceProvider, options) =>
        {
            var appHelperService = serviceProvider.GetRequiredService<IAppHelperService>();
            var appSettings = serviceProvider.GetRequiredService<AppSettings>();

            // Only the Sqlite value selects SQLite. Every other value, including any provider
            // added to the enum later, falls into the SQL Server branch.
            switch (appSettings.Database.DatabaseProvider)
            {
                case DatabaseProvider.Sqlite:
                    // The SQLite connection string is built from the helper's
                    // PermanentDataDirectory, so the helper factory above runs before the first
                    // context is created.
                    options.UseSqlite(appSettings.Database.Sqlite.GetConnectionString(appHelperService.PermanentDataDirectory), sqliteOptions =>
                    {
                        // Each provider keeps its migrations in its own assembly. Applying
                        // migrations needs the assembly that matches the selected provider to be
                        // deployed.
                        sqliteOptions.MigrationsAssembly("Migrations.Sqlite");
                        // Split queries load each included collection with a separate SQL
                        // statement instead of one large join. This avoids repeating parent rows,
                        // but the statements are not one atomic read unless a transaction wraps
                        // them.
                        sqliteOptions.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                    });
                    break;
                // SQL Server is both the explicit choice and the fallback for any unrecognised
                // provider value.
                default:
                    options.UseSqlServer(
                        appSettings.Database.SqlServer.GetConnectionString(),
                        sqlServerOptions =>
                        {
                            sqlServerOptions.MigrationsAssembly("Migrations.SqlServer");
                            sqlServerOptions.UseQuerySplittingBehavior(QuerySplittingBehavior.SplitQuery);
                        }).AddInterceptors(serviceProvider.GetRequiredService<SecondLevelCacheInterceptor>());
                    break;
            }
        });

        // Registered by concrete type with no interface, so consumers must ask for
        // DBSupplierValidator itself.
        services.AddTransient<DBSupplierValidator>();
        // A singleton, so every scope and request sees the same event store instance and whatever
        // state it holds. It must not depend on AppDbContext or any scoped service, because a
        // singleton would keep the first scope's instance.
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        // Repository and service pairs follow. Each transient gets a new instance per resolution,
        // but those resolved in the same scope share that scope's AppDbContext.
        services.AddTransient<IAddressRepository, DBAddressRepository>();
        services.AddTransient<IAddressService, DBAddressService>();
        services.AddTransient<IAuthService, DBAuthService>();
        services.AddTransient<IBOMRepository, DBBOMRepository>();
        services.AddTransient<IBOMService, DBBOMService>();
        services.AddTransient<IBOMLineRepository, DBBOMLineRepository>();
        services.AddTransient<ICarrierRepository, DBCarrierRepository>();
        services.AddTransient<ICarrierService, DBCarrierService>();
        services.AddTransient<IJalmeRelService, DBJalmeRelService>();
        services.AddTransient<ICompanyRepository, DBCompanyRepository>();
        services.AddTransient<ICompanyService, DBCompanyService>();
        services.AddTransient<ICountryRepository, DBCountryRepository>();
        services.AddTransient<ICountryService, DBCountryService>();
        services.AddTransient<ICustomerRepository, DBCustomerRepository>();
        services.AddTransient<ICustomerService, DBCustomerService>();
        services.AddTransient<ICustomerShippingAddressRepository, DBCustomerShippingAddressRepository>();
        services.AddTransient<IDiagnosticsService, DiagnosticsService>();
        services.AddTransient<IDocumentRepository, DBDocumentRepository>();
        services.AddTransient<IDocumentService, DBDocumentService>();

        // A singleton, so leases recorded here are shared across all requests in this process and
        // are not visible to another server process.
        services.AddSingleton<IDocumentLeaseStore, MemoryDocumentLeaseStore>();
        services.AddTransient<IDocumentLineRepository, DBDocumentLineRepository>();
        services.AddTransient<IDocumentLineService, DBDocumentLineService>();
        services.AddTransient<IDocumentLineAllocationRepository, DBDocumentLineAllocationRepository>();
        services.AddTransient<IDocumentLineAllocationService, DBDocumentLineAllocationService>();
        services.AddTransient<IDocumentProductionBatchRepository, DBDocumentProductionBatchRepository>();
        services.AddTransient<IDocumentStatusRepository, DBDocumentStatusRepository>();
        services.AddTransient<IDocumentStatusService, DBDocumentStatusService>();
        services.AddTransient<IDocumentStatusChangeRepository, DBDocumentStatusChangeRepository>();
        services.AddTransient<IDocumentTypeRepository, DBDocumentTypeRepository>();
        services.AddTransient<IDocumentTypeService, DBDocumentTypeService>();
        services.AddTransient<IDocumentTypeDocumentStatusMappingRepository, DBDocumentTypeDocumentStatusMappingRepository>();
        services.AddTransient<IDocumentTypeDocumentStatusMappingService, DBDocumentTypeDocumentStatusMappingService>();
        services.AddTransient<IDriverRepository, DBDriverRepository>();
        services.AddTransient<IDriverService, DBDriverService>();
        services.AddTransient<IEggDefectRepository, DBEggDefectRepository>();
        services.AddTransient<IEggDefectService, DBEggDefectService>();
        services.AddTransient<IEggGraderProductionSystemMappingRepository, DBEggGraderProductionSystemMappingRepository>();
        services.AddTransient<IEggGraderProductionSystemMappingService, DBEggGraderProductionSystemMappingService>();
        services.AddTransient<IEggGraderRepository, DBEggGraderRepository>();
        services.AddTransient<IEggGraderService, DBEggGraderService>();
        services.AddTransient<IEggGraderEquipmentRepository, DBEggGraderEquipmentRepository>();
        services.AddTransient<IEggGraderEquipmentConsumableRepository, DBEggGraderEquipmentConsumableRepository>();
        services.AddTransient<IEggGraderLayingHouseRepository, DBEggGraderLayingHouseRepository>();
        services.AddTransient<IEggGraderProductMappingRepository, DBEggGraderProductMappingRepository>();
        services.AddTransient<IEggGraderProductRepository, DBEggGraderProductRepository>();
        services.AddTransient<IEggGraderProductService, DBEggGraderProductService>();
        services.AddTransient<IEggGraderTypeRepository, DBEggGraderTypeRepository>();
        services.AddTransient<IEggGraderTypeService, DBEggGraderTypeService>();
        services.AddTransient<IEggGradeRepository, DBEggGradeRepository>();
        services.AddTransient<IEggGradeService, DBEggGradeService>();
        services.AddTransient<IEggProducerSiteRepository, DBEggProducerSiteRepository>();
        services.AddTransient<IEggProducerSiteService, DBEggProducerSiteService>();
        services.AddTransient<IEggSizeRepository, DBEggSizeRepository>();
        services.AddTransient<IEggSizeService, DBEggSizeService>();
        services.AddTransient<IEggProductionSystemRepository, DBEggProductionSystemRepository>();
        services.AddTransient<IEggProductionSystemService, DBEggProductionSystemService>();
        services.AddTransient<IEmployeeRepository, DBEmployeeRepository>();
        services.AddTransient<IEmployeeService, DBEmployeeService>();
        services.AddTransient<IInventoryRepository, DBInventoryRepository>();
        services.AddTransient<IInventoryService, DBInventoryService>();
        services.AddTransient<ILocationRepository, DBLocationRepository>();
        // Scoped rather than transient, so all consumers within one scope receive the same
        // DBLocationService instance and any state it keeps. Resolving it from the root provider,
        // outside a scope, throws when scope validation is on.
        services.AddScoped<ILocationService, DBLocationService>();
        services.AddTransient<ILocationTypeRepository, DBLocationTypeRepository>();
        services.AddTransient<ILocationTypeService, DBLocationTypeService>();
        services.AddTransient<ILotRepository, DBLotRepository>();
        services.AddScoped<ILotService, DBLotService>();
        services.AddTransient<ILotTypeRepository, DBLotTypeRepository>();
        services.AddScoped<ILotTypeService, DBLotTypeService>();
        services.AddTransient<IHandlingUnitRepository, DBHandlingUnitRepository>();
        services.AddTransient<IHandlingUnitService, DBHandlingUnitService>();
        services.AddTransient<IHandlingUnitTypeRepository, DBHandlingUnitTypeRepository>();
        services.AddScoped<IHandlingUnitTypeService, DBHandlingUnitTypeService>();
        services.AddTransient<IOfflineShipmentRepository, DBOfflineShipmentRepository>();
        services.AddTransient<IOfflineShipmentService, DBOfflineShipmentService>();
        services.AddTransient<IOfflineShipmentLineRepository, DBOfflineShipmentLineRepository>();
        services.AddTransient<IOfflineShipmentLineAllocationRepository, DBOfflineShipmentLineAllocationRepository>();
        services.AddTransient<IPackagingMaterialService, DBPackagingMaterialService>();
        services.AddTransient<IPackagingMaterialTypeRepository, DBPackagingMaterialTypeRepository>();
        services.AddTransient<IPackagingMaterialTypeService, DBPackagingMaterialTypeService>();
        services.AddTransient<IPackagingMaterialAllocationRepository, DBPackagingMaterialAllocationRepository>();
        services.AddTransient<IPackSpecLevelRepository, DBPackSpecLevelRepository>();
        services.AddTransient<IPackSpecLevelService, DBPackSpecLevelService>();
        services.AddTransient<IPackSpecMaterialRepository, DBPackSpecMaterialRepository>();
        services.AddTransient<IPackSpecMaterialService, DBPackSpecMaterialService>();
        services.AddTransient<IPackSpecOperationTypeRepository, DBPackSpecOperationTypeRepository>();
        services.AddTransient<IPackSpecProductRepository, DBPackSpecProductRepository>();
        services.AddTransient<IPackSpecProductService, DBPackSpecProductService>();
        services.AddTransient<IPackSpecRepository, DBPackSpecRepository>();
        services.AddTransient<IPackSpecService, DBPackSpecService>();
        services.AddTransient<IProductHandlingUnitTypeMappingRepository, DBProductHandlingUnitTypeMappingRepository>();
        services.AddScoped<IProductHandlingUnitTypeMappingService, DBProductHandlingUnitTypeMappingService>();
        services.AddTransient<IProductEggSizeMappingRepository, DBProductEggSizeMappingRepository>();
        services.AddTransient<IProductEggSizeMappingService, DBProductEggSizeMappingService>();
        services.AddTransient<IProductLocationStockSettingRepository, DBProductLocationStockSettingRepository>();
        services.AddTransient<IProductRepository, DBProductRepository>();
        services.AddTransient<IProductService, DBProductService>();
        services.AddTransient<IProductPackagingRepository, DBProductPackagingRepository>();
        services.AddTransient<IProductPackagingService, DBProductPackagingService>();
        services.AddTransient<IProductPackagingLineRepository, DBProductPackagingLineRepository>();
        services.AddTransient<IProductTypeRepository, DBProductTypeRepository>();
        services.AddTransient<IProductTypeService, DBProductTypeService>();
        services.AddTransient<IProductSupplierRepository, DBProductSupplierRepository>();
        services.AddTransient<IProductUomRepository, DBProductUomRepository>();
        // Concrete-type registrations like this one, and the helper services below, are resolved
        // by class name, so they cannot be swapped through an interface.
        services.AddTransient<ProductionReplenishmentService>();
        services.AddTransient<IProductionBatchRepository, DBProductionBatchRepository>();
        services.AddTransient<IProductionBatchService, DBProductionBatchService>();
        services.AddTransient<IProductionRunRepository, DBProductionRunRepository>();
        services.AddTransient<IProductionRunService, DBProductionRunService>();
        services.AddTransient<IProductionRunBoxRepository, DBProductionRunBoxRepository>();
        services.AddTransient<IProductionRunProductRepository, DBProductionRunProductRepository>();
        services.AddTransient<IProductionRunProductBatchRepository, DBProductionRunProductBatchRepository>();
        services.AddTransient<IProductionRunSupplyRepository, DBProductionRunSupplyRepository>();
        services.AddTransient<IProductionRunSupplyBatchRepository, DBProductionRunSupplyBatchRepository>();
        services.AddTransient<IProductionRunSupplyStatusRepository, DBProductionRunSupplyStatusRepository>();
        services.AddTransient<IProductionRunSupplyStatusService, DBProductionRunSupplyStatusService>();
        services.AddTransient<IProductionRunStatusRepository, DBProductionRunStatusRepository>();
        services.AddTransient<IProductionRunStatusService, DBProductionRunStatusService>();
        services.AddTransient<IProductionStateRepository, DBProductionStateRepository>();
        services.AddTransient<IProductionStateService, DBProductionStateService>();
        services.AddTransient<IRolePermissionRepository, DBRolePermissionRepository>();
        services.AddTransient<IRoleRepository, DBRoleRepository>();
        services.AddTransient<IRoleService, DBRoleService>();
        services.AddTransient<ISequenceCounterRepository, DBSequenceCounterRepository>();
        // Scoped, so the sequence counter service is shared by everything in a scope, and any
        // counters it caches last only as long as that scope.
        services.AddScoped<ISequenceCounterService, DBSequenceCounterService>();
        services.AddTransient<ISeriesRepository, DBSeriesRepository>();
        services.AddTransient<ISeriesService, DBSeriesService>();
        services.AddTransient<SeriesHelperService>();
        services.AddTransient<StockMovementHelperService>();
        services.AddTransient<IStockTrackingTypeRepository, DBStockTrackingTypeRepository>();
        services.AddTransient<IStockTrackingTypeService, DBStockTrackingTypeService>();
        services.AddTransient<ISupplierRepository, DBSupplierRepository>();
        services.AddTransient<ISupplierService, DBSupplierService>();
        // Unlike the other repositories, which are transient, this one is scoped, so one instance
        // serves a whole scope.
        services.AddScoped<ISupplierProductTypeRepository, DBSupplierProductTypeRepository>();
        services.AddTransient<ITerminalRepository, DBTerminalRepository>();
        services.AddTransient<TerminalHelperService>();
        services.AddTransient<ITerminalService, DBTerminalService>();
        services.AddTransient<ITerminalDocumentTemplateRuleRepository, DBTerminalDocumentTemplateRuleRepository>();
        // A singleton log writer, shared by all terminals and requests. It must not capture scoped
        // services such as AppDbContext.
        services.AddSingleton<ITerminalLogWriter, TerminalLogWriter>();
        services.AddTransient<ITerminalQuickLocationRepository, DBTerminalQuickLocationRepository>();
        services.AddTransient<ITerminalScreenRepository, DBTerminalScreenRepository>();
        services.AddTransient<ITerminalScreenService, DBTerminalScreenService>();
        services.AddTransient<ITerminalStateRepository, DBTerminalStateRepository>();
        services.AddTransient<ITerminalStateService, DBTerminalStateService>();
        services.AddTransient<ITerminalTemplateRepository, DBTerminalTemplateRepository>();
        services.AddTransient<ITerminalTemplateService, DBTerminalTemplateService>();
        services.AddTransient<ITerminalTemplateScreenRepository, DBTerminalTemplateScreenRepository>();
        services.AddScoped<ITerminalTemplateScreenService, DBTerminalTemplateScreenService>();
        services.AddTransient<ITerminalTypeRepository, DBTerminalTypeRepository>();
        services.AddTransient<ITerminalTypeService, DBTerminalTypeService>();
        services.AddTransient<ITerminalPrinterRepository, DBTerminalPrinterRepository>();
        services.AddTransient<ITerminalPrinterService, DBTerminalPrinterService>();
        services.AddTransient<ITradeLotRepository, DBTradeLotRepository>();
        services.AddScoped<ITradeLotService, DBTradeLotService>();
        services.AddTransient<IUOMRepository, DBUOMRepository>();
        services.AddScoped<IUOMService, DBUOMService>();
        services.AddTransient<IUOMCategoryRepository, DBUOMCategoryRepository>();
        services.AddScoped<IUOMCategoryService, DBUOMCategoryService>();
        services.AddTransient<IUserRepository, DBUserRepository>();
        services.AddTransient<IUserService, DBUserService>();
        services.AddTransient<IUserRoleRepository, DBUserRoleRepository>();
        services.AddTransient<IVehicleRepository, DBVehicleRepository>();
        services.AddScoped<IVehicleService, DBVehicleService>();
        // Both report services are scoped. They are created once per scope and disposed with it,
        // so a singleton or hosted service needs its own scope to use them.
        services.AddScoped<IReportFileService, LocalReportFileService>();
        services.AddScoped<ReportTypeService>();
    }
}
