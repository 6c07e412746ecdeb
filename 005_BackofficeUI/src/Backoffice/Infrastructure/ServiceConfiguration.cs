/*
 * Registers the back-office client's services, API clients, view models, windows and dialogs with
 * Microsoft.Extensions.DependencyInjection, so that a provider built from the collection can
 * create them on demand. ConfigureServices only adds descriptors and constructs nothing. That is
 * why a factory lambda can use a type registered further down: SessionManager is read by the
 * dialog factory before its own registration. Shared state sits in the singletons: session, API
 * and hub clients, settings, caches, mapping provider and several entity services. Most view
 * models and windows are transient, so every window opened gets fresh instances. Six registrations
 * supply factory lambdas that choose or assemble an instance when it is resolved.
 */
using System;
using Backoffice.Configuration;
using Backoffice.Factories;
using Backoffice.Interfaces;
using Backoffice.UI.Views.Dialogs;
using Backoffice.Services;
using Backoffice.Services.Contracts;
using Backoffice.UI.UserControls;
using Backoffice.UI.ViewModels;
using Backoffice.UI.Views;
using Backoffice.Hubs;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Reporting.Interfaces;
using Reporting.Services;
using Reporting.Wpf.Managers;
using Reporting.Wpf.Services;
using Serilog;
using Shared.Client.Processors;
using Shared.Client.Enums;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.Wpf.Managers;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Client.Wpf.ViewModels;
using Shared.Client.Wpf.Windows;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.Dialogs;
using Shared.Client.Network;
using Shared.Common.Caching;
using Shared.Client.Interfaces;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.Common.Enums;
using Shared.Wpf.Helper;
using Shared.ImportExport;
using Shared.ImportExport.Configurations;
using Shared.ImportExport.Services;
using Shared.Ui.Interfaces;
using Shared.Common.Entities;
using Shared.Events.Services;
using Shared.Events.Interfaces;
using Velopack;
using Velopack.Locators;
using Backoffice.UI.Dialogs;
using Shared.Client.BackofficeWindows;
using Shared.Client.Wpf.BackofficeWindows;
using Velopack.Logging;

namespace Backoffice.Infrastructure
{
    /// <summary>
    /// Holds no state of its own. Calling ConfigureServices twice on one collection adds every
    /// descriptor a second time. When several descriptors share a service type, resolving a single
    /// instance returns the last one added, and resolving an IEnumerable returns all of them.
    /// </summary>
    public static class ServiceConfiguration
    {
        /// <summary>
        /// Must run before BuildServiceProvider, because a provider does not see descriptors added
        /// after it was built. The lifetime chosen on each line decides sharing. A singleton is
        /// created once per root provider and handed to every consumer. A transient is created anew
        /// on every resolution, including each time it is injected into another constructor.
        /// </summary>
        public static void ConfigureServices(IServiceCollection services)
        {
            // ------------------------------
            // LOGGER
            // ------------------------------
            services.AddLogging(loggingBuilder =>
            {
                // Routes Microsoft.Extensions.Logging output to Serilog. With no logger argument
                // the provider writes to the static Log.Logger, so that logger must be configured
                // before anything logs. dispose: true flushes and closes it when the service
                // provider is disposed.
                loggingBuilder.AddSerilog(dispose: true);
            });

            // ------------------------------
            // CACHING
            // ------------------------------
            services.AddMemoryCache();

            // ------------------------------
            // DIALOGS
            // ------------------------------
            services.AddSingleton<WpfMessageDialogManager>();
            // Both dialog implementations are registered as concrete singletons, so the
            // IMessageDialogService factory below hands out one shared instance of whichever it
            // picks rather than building a new one each time.
            services.AddSingleton<TerminalMessageDialogService>();

            // Transient on purpose: the lambda runs on every resolution, so the implementation
            // matches the session's ApplicationMode at that moment. A consumer that received the
            // service earlier keeps the implementation chosen then, even if the mode changes
            // afterwards.
            services.AddTransient<IMessageDialogService>(serviceProvider =>
            {
                // SessionManager is a singleton, so this reads the one session shared by the whole
                // application.
                var sessionManager = serviceProvider.GetRequiredService<SessionManager>();
                var applicationMode = sessionManager.ApplicationMode;
                // A null mode and the enum's default member both select the WPF manager; any other
                // mode selects the terminal service. Traced: with the mode unset, HasValue is
                // false, the right side of && is never evaluated, and WpfMessageDialogManager is
                // returned. With a non-default mode set, both tests pass and
                // TerminalMessageDialogService is returned.
                return applicationMode.HasValue && applicationMode.Value != default(ApplicationMode)
                    ? serviceProvider.GetRequiredService<TerminalMessageDialogService>()
                    : serviceProvider.GetRequiredService<WpfMessageDialogManager>();
            });

            // ------------------------------
            // TOAST
            // ------------------------------
            services.AddSingleton<IToastManager, WpfToastManager>();

            // ------------------------------
            // WINDOW MANAGERS
            // ------------------------------
            services.AddSingleton<IUIThreadHelper, WpfUIThreadHelper>();
            // Registered only under its concrete type, so consumers must request
            // TerminalInterfaceManager itself; no interface maps to it in this method.
            services.AddSingleton<TerminalInterfaceManager>();

            // ------------------------------
            // APP HELPER
            // ------------------------------
            services.AddSingleton<IAppHelperService>(serviceProvider =>
            {
                // Runs once, on the first request for IAppHelperService, because the registration
                // is a singleton.
                IVelopackLocator velopackLocator = VelopackLocator.CreateDefaultForPlatform();
                // The second argument is derived from the third, so the two always agree. A null
                // CurrentlyInstalledVersion gives false with a null version, and any version gives
                // true with that version.
                return new AppHelperService(
                    ApplicationType.Backoffice,
                    velopackLocator.CurrentlyInstalledVersion != null,
                    velopackLocator.CurrentlyInstalledVersion);
            });

            // ------------------------------
            // RELEASE SERVICES
            // ------------------------------
            services.AddTransient<ApiReleaseService>();

            // ------------------------------
            // IMPORT EXPORT
            // ------------------------------
            services.AddTransient<CustomerConfiguration>();
            // The six mapping configurations are transient. They are only resolved inside the
            // MappingProvider factory below, unless another consumer requests one directly.
            services.AddTransient<EmployeeConfiguration>();
            services.AddTransient<DriverConfiguration>();
            services.AddTransient<ProductConfiguration>();
            services.AddTransient<SupplierConfiguration>();
            services.AddTransient<VehicleConfiguration>();
            // Built once, on first resolution, from the transient configurations above. Those
            // configuration objects are then held for the whole application lifetime rather than
            // recreated per import. Supporting another entity in import or export needs both a
            // configuration registration and a matching RegisterMappingConfiguration call here.
            services.AddSingleton<MappingProvider>(provider =>
            {
                var mappingProvider = new MappingProvider();
                // Each call pairs the generic entity type with its configuration instance. For
                // example, Customer is paired with the CustomerConfiguration resolved from the
                // provider on the line itself.
                mappingProvider.RegisterMappingConfiguration<Customer>(provider.GetRequiredService<CustomerConfiguration>());
                mappingProvider.RegisterMappingConfiguration<Employee>(provider.GetRequiredService<EmployeeConfiguration>());
                mappingProvider.RegisterMappingConfiguration<Driver>(provider.GetRequiredService<DriverConfiguration>());
                mappingProvider.RegisterMappingConfiguration<Product>(provider.GetRequiredService<ProductConfiguration>());
                mappingProvider.RegisterMappingConfiguration<Supplier>(provider.GetRequiredService<SupplierConfiguration>());
                mappingProvider.RegisterMappingConfiguration<Vehicle>(provider.GetRequiredService<VehicleConfiguration>());
                return mappingProvider;
            });

            // Transient: each resolution creates a separate export or import service object.
            services.AddTransient<ExportService>();
            services.AddTransient<ImportService>();

            // ------------------------------
            // API CLIENTS / SERVICES
            // ------------------------------
            services.AddSingleton<IApiClient, ApiClient>();
            // The API client, hub client and entity event store are singletons, so every consumer
            // in the provider receives the same object of each.
            services.AddSingleton<IApiHubClient, ApiHubClient>();
            services.AddSingleton<IEntityEventStore, EntityEventStore>();

            // ------------------------------
            // CONFIGURATION
            // ------------------------------
            services.AddSingleton<SettingsManager>();

            // ------------------------------
            // REPORT
            // ------------------------------
            services.AddSingleton<IReportManager, ReportManager>();

            // ------------------------------
            // VIEW MODELS
            // ------------------------------
            services.AddTransient<IAuthService, ApiAuthService>();
            // IAuthService is transient, so nothing an ApiAuthService instance stores survives
            // into the next resolution; every injection gets a new object.
            services.AddTransient<OrderFulfillmentInquiryViewModel>();
            services.AddTransient<LowStockProductIndexVM>();
            services.AddTransient<StockCoverageIndexVM>();
            services.AddTransient<IStockCoverageService, StockCoverageService>();
            services.AddTransient<ValidityRiskIndexVM>();
            services.AddTransient<PendingCollectionsTransportVM>();
            services.AddTransient<ProductionRequirementsConsultVM>();
            services.AddTransient<EggCollectionOverviewVM>();
            // Interfaces and their view models are mixed in this block; their order within the
            // collection has no effect on resolution.
            services.AddTransient<IDashboardService, DashboardService>();

            // Concrete registration of ApiUserService. The same class is also registered under
            // IUserService further down. Both are transient, so requesting ApiUserService and
            // requesting IUserService never return the same object.
            services.AddTransient<ApiUserService>();
            services.AddTransient<VIESService>();
            // Dialogs and windows are transient, so every resolution produces a new window object.
            // A closed WPF Window cannot be shown again, so a shared instance could not be
            // reopened.
            services.AddTransient<ConnectionLostDialog>();
            services.AddTransient<ConfigurationDialog>();
            services.AddTransient<ConfigurationViewModel>();
            // Login and main windows and their view models are all transient; a window and the
            // view model it receives are created at the same resolution only when the window's
            // constructor asks for it.
            services.AddTransient<LoginWindow>();
            services.AddTransient<MainWindow>();
            services.AddTransient<MainWindowVM>();
            services.AddTransient<LoginWindowViewModel>();
            services.AddTransient<EntityIndexControl>();

            // The one session object of the application. The message dialog factory above reads
            // its ApplicationMode. This works because resolution happens after the provider is
            // built, by which time this descriptor exists.
            services.AddSingleton<SessionManager>();

            services.AddSingleton<DocumentPrintingService>();
            services.AddSingleton<HandlingUnitPrintingService>();
            services.AddSingleton<ProductPrintingService>();
            // The three printing services and the window factory are singletons, one instance each
            // for the application.
            services.AddSingleton<IWindowFactory, WindowFactory>();

            // --------------------
            // Production
            // --------------------
            services.AddTransient<ProductionWindow>();
            // Production window and view model are transient like the other windows.
            services.AddTransient<ProductionVM>();

            // IPrintingService is transient, whereas the three specialised printing services above
            // are singletons; each injection of IPrintingService gets a new PrintingService.
            services.AddTransient<IPrintingService, PrintingService>();

            // --------------------
            // TERMINAL
            // --------------------
            services.AddTransient<TerminalWindow>();

            // Terminal View Models
            services.AddTransient<QuickMovementViewModel>();
            // Terminal view models are transient, so each terminal screen that resolves one starts
            // from a fresh view model.
            services.AddTransient<ProductionRunViewModel>();

            // Terminal Dialogs & ViewModels
            services.AddTransient<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>(provider
                => documentDialogViewModel => new ReprintDocumentDialog(documentDialogViewModel));

            // Same pattern for label reprints: the caller owns the view model, and each call of
            // the delegate creates a new ReprintLabelsDialog around it.
            services.AddTransient<Func<ReprintLabelsViewModel, IReprintLabelsDialog>>(provider
                => reprintLabelsViewModel => new ReprintLabelsDialog(reprintLabelsViewModel));

            // Same pattern again. Consumers depend only on the ISearchOpenShippingsDialog
            // interface and the delegate, not on the WPF dialog class.
            services.AddTransient<Func<SearchOpenShippingsDialogViewModel, ISearchOpenShippingsDialog>>(provider
                => viewModel => new SearchOpenShippingsDialog(viewModel));
            

            // ------------------------------
            // USER
            // ------------------------------
            services.AddTransient<ApiHubService>();
            // The IUserService mapping; see the concrete ApiUserService registration earlier,
            // which yields separate instances.
            services.AddTransient<IUserService, ApiUserService>();
            // Transient, so a BarcodeProcessor resolved in one place shares no instance state with
            // one resolved elsewhere.
            services.AddTransient<BarcodeProcessor>();

            // ------------------------------
            // BILL OF MATERIALS
            // ------------------------------
            services.AddSingleton<IBOMService, ApiBOMService>();

            // ------------------------------
            // CARRIER
            // ------------------------------
            services.AddTransient<ICarrierService, ApiCarrierService>();
            services.AddTransient<CarrierIndexVM>();
            services.AddTransient<CarrierIndexWindow>();

            // Registered inside the carrier block but resolved independently of the carrier
            // service.
            services.AddTransient<IJalmeRelService, ApiJalmeRelService>();

            // ------------------------------
            // COMPANY (Retalho)
            // ------------------------------
            services.AddTransient<ICompanyService, ApiCompanyService>();

            // ------------------------------
            // COUNTRY
            // ------------------------------
            services.AddTransient<ICountryService, ApiCountryService>();

            // ------------------------------
            // CUSTOMER
            // ------------------------------
            services.AddTransient<ICustomerService, ApiCustomerService>();
            // Customer view models and windows come in index, detail and search pairs, all
            // transient. The customer service is transient too, unlike the driver, employee,
            // product, vehicle, location and series services, which are singletons.
            services.AddTransient<CustomerIndexVM>();
            services.AddTransient<CustomerIndexWindow>();
            services.AddTransient<CustomerDetailVM>();
            services.AddTransient<CustomerDetailWindow>();
            services.AddTransient<CustomerSearchVM>();
            services.AddTransient<CustomerSearchWindow>();

            // ------------------------------
            // DOCUMENT Service + ViewModels + Windows
            // ------------------------------
            services.AddTransient<IDocumentService, ApiDocumentService>();

            // The document lease store is transient, like the other document services in this
            // block.
            services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();

            services.AddTransient<IDocumentLineService, ApiDocumentLineService>();

            services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();

            services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();

            services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();

            // Stock level and lot index view models sit in the document block but depend on
            // nothing registered here by position.
            services.AddTransient<StockLevelIndexVM>();
            services.AddTransient<LotIndexVM>();

            // Traceability view model, transient.
            services.AddTransient<TraceabilityVM>();
            
            // Goods Receipt (GR)
            services.AddTransient<DocumentGRIndexVM>();
            // Each document type below registers an index view model and window, and some add
            // detail or search pairs. All of them are transient.
            services.AddTransient<DocumentGRIndexWindow>();
            services.AddTransient<DocumentGRDetailVM>();
            services.AddTransient<DocumentGRDetailWindow>();

            // GOODS TRANSFER (GT)
            services.AddTransient<DocumentGTIndexVM>();
            services.AddTransient<DocumentGTIndexWindow>();

            // Shipment (MS)
            services.AddTransient<DocumentMSIndexVM>();
            services.AddTransient<DocumentMSIndexWindow>();

            // Receipt from Customer (RM)
            services.AddTransient<DocumentRMIndexVM>();
            services.AddTransient<DocumentRMIndexWindow>();

            // Receipt Sheet (RF)
            services.AddTransient<DocumentRFIndexVM>();
            services.AddTransient<DocumentRFIndexWindow>();
            // Receipt sheets are one of the document types with index, detail and search pairs.
            services.AddTransient<DocumentRFDetailVM>();
            services.AddTransient<DocumentRFDetailWindow>();
            services.AddTransient<DocumentRFSearchVM>();
            services.AddTransient<DocumentRFSearchWindow>();

            // Egg Transport (EC)
            services.AddTransient<DocumentECIndexVM>();
            services.AddTransient<DocumentECIndexWindow>();
            services.AddTransient<DocumentECSearchVM>();
            // Egg transport registers index and search pairs but no detail pair.
            services.AddTransient<DocumentECSearchWindow>();

            // DPH Entrance (DF)
            services.AddTransient<DocumentDFIndexVM>();
            services.AddTransient<DocumentDFIndexWindow>();

            // Excise Entrance (EX)
            services.AddTransient<DocumentEXIndexVM>();
            services.AddTransient<DocumentEXIndexWindow>();
            services.AddTransient<DocumentEXDetailVM>();
            // Excise entrance has index and detail pairs.
            services.AddTransient<DocumentEXDetailWindow>();

            // Production List (LP)
            services.AddTransient<DocumentLPIndexVM>();
            services.AddTransient<DocumentLPIndexWindow>();

            // Production Out (OP)
            services.AddTransient<DocumentOPIndexVM>();
            services.AddTransient<DocumentOPIndexWindow>();

            // Sales Invoice (SI)
            services.AddTransient<DocumentSIIndexVM>();
            services.AddTransient<DocumentSIIndexWindow>();
            services.AddTransient<DocumentSIDetailVM>();
            services.AddTransient<DocumentSIDetailWindow>();

            // Egg Collection (CE)
            services.AddTransient<DocumentCEIndexVM>();
            services.AddTransient<DocumentCEIndexWindow>();
            services.AddTransient<DocumentCEDetailVM>();
            // Egg collection has index and detail pairs; like every document window here it is
            // transient.
            services.AddTransient<DocumentCEDetailWindow>();

            // ------------------------------
            // DRIVER
            // ------------------------------
            services.AddSingleton<IDriverService, ApiDriverService>();
            // The driver service is a singleton, so every driver view model and window receives
            // the same IDriverService instance.
            services.AddTransient<DriverIndexVM>();
            services.AddTransient<DriverIndexWindow>();
            services.AddTransient<DriverDetailVM>();
            services.AddTransient<DriverDetailWindow>();

            // ------------------------------
            // EGG DEFECT
            // ------------------------------
            services.AddTransient<IEggDefectService, ApiEggDefectService>();

            // ------------------------------
            // EGG GRADER
            // ------------------------------
            services.AddTransient<IEggGraderProductionSystemMappingService, ApiEggGraderProductionSystemMappingService>();
            // The egg grader service is transient. The egg grader detail window is registered
            // without a detail view model of its own.
            services.AddTransient<IEggGraderService, ApiEggGraderService>();
            services.AddTransient<EggGraderIndexVM>();
            services.AddTransient<EggGraderIndexWindow>();
            services.AddTransient<EggGraderDetailWindow>();

            services.AddTransient<IEggGraderProductService, ApiEggGraderProductService>();

            // ------------------------------
            // EGG GRADER TYPE
            // ------------------------------
            services.AddTransient<IEggGraderTypeService, ApiEggGraderTypeService>();

            // ------------------------------
            // EGG GRADE
            // ------------------------------
            services.AddTransient<IEggGradeService, ApiEggGradeService>();

            // ------------------------------
            // EGG PRODUCER SITE
            // ------------------------------
            services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();
            // Only the index view model is registered for egg producer sites; no window for it
            // appears in this method.
            services.AddTransient<EggProducerSiteIndexVM>();

            // ------------------------------
            // EGG PRODUCTION SYSTEM
            // ------------------------------
            services.AddTransient<IEggProductionSystemService, ApiEggProductionSystemService>();

            // ------------------------------
            // EGG SIZE
            // ------------------------------
            services.AddTransient<EggSizeIndexVM>();
            // Egg size view model and service; registration order between them does not matter.
            services.AddTransient<IEggSizeService, ApiEggSizeService>();

            // ------------------------------
            // EGG ORIGIN
            // ------------------------------

            // ------------------------------
            // EMPLOYEE
            // ------------------------------
            services.AddSingleton<IEmployeeService, ApiEmployeeService>();
            // The employee service above is a singleton, shared by all employee view models, while
            // the index, detail and search pairs are transient.
            services.AddTransient<EmployeeIndexVM>();
            services.AddTransient<EmployeeIndexWindow>();
            services.AddTransient<EmployeeDetailVM>();
            services.AddTransient<EmployeeDetailWindow>();
            services.AddTransient<EmployeeSearchVM>();
            services.AddTransient<EmployeeSearchWindow>();

            // ------------------------------
            // HANDLING UNITS
            // ------------------------------

            services.AddSingleton<IHandlingUnitService, ApiHandlingUnitService>();

            // Handling unit and handling unit type services are singletons, while the type view
            // models and windows are transient.
            services.AddSingleton<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();
            services.AddTransient<HandlingUnitTypeIndexVM>();
            services.AddTransient<HandlingUnitTypeIndexWindow>();
            services.AddTransient<HandlingUnitTypeDetailVM>();
            services.AddTransient<HandlingUnitTypeDetailWindow>();

            // ------------------------------
            // INVENTORY
            // ------------------------------
            services.AddTransient<IInventoryService, ApiInventoryService>();

            // ------------------------------
            // LOCATION
            // ------------------------------
            services.AddSingleton<ILocationService, ApiLocationService>();
            // The location service is a singleton; location view models and windows are transient.
            services.AddTransient<LocationIndexVM>();
            services.AddTransient<LocationIndexWindow>();
            services.AddTransient<LocationDetailVM>();
            services.AddTransient<LocationDetailWindow>();

            // ------------------------------
            // LOCATION TYPE
            // ------------------------------
            services.AddTransient<ILocationTypeService, ApiLocationTypeService>();

            // ------------------------------
            // LOT
            // ------------------------------
            services.AddTransient<ILotService, ApiLotService>();

            // ------------------------------
            // LOT TYPE
            // ------------------------------
            services.AddTransient<ILotTypeService, ApiLotTypeService>();

            // ------------------------------
            // OFFLINE SHIPMENT
            // ------------------------------
            services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();

            // ------------------------------
            // PACKAGING MATERIAL
            // ------------------------------
            services.AddTransient<IPackagingMaterialService, ApiPackagingMaterialService>();

            // ------------------------------
            // PACKAGING MATERIAL TYPE
            // ------------------------------
            services.AddTransient<IPackagingMaterialTypeService, ApiPackagingMaterialTypeService>();

            // ------------------------------
            // PACKSPEC
            // ------------------------------
            services.AddTransient<IPackSpecService, ApiPackSpecService>();
            // Pack spec index view model and window, both transient; the service above is
            // transient too.
            services.AddTransient<PackSpecIndexVM>();
            services.AddTransient<PackSpecIndexWindow>();

            // ------------------------------
            // PRODUCT
            // ------------------------------
            services.AddSingleton<IProductService, ApiProductService>();
            // The product service is a singleton, and so are its egg size and handling unit type
            // mapping services below; the product view models and windows are transient.
            services.AddTransient<ProductIndexVM>();
            services.AddTransient<ProductIndexWindow>();
            services.AddTransient<ProductDetailVM>();
            services.AddTransient<ProductDetailWindow>();
            services.AddTransient<ProductSearchVM>();
            services.AddTransient<ProductSearchWindow>();

            // ------------------------------
            // PRODUCT EGG SIZE MAPPING
            // ------------------------------
            services.AddSingleton<IProductEggSizeMappingService, ApiProductEggSizeMappingService>();

            // ------------------------------
            // PRODUCT HANDLING UNIT TYPE MAPPING
            // ------------------------------
            services.AddSingleton<IProductHandlingUnitTypeMappingService, ApiProductHandlingUnitTypeMappingService>();

            // ------------------------------
            // PRODUCT TYPE
            // ------------------------------
            services.AddTransient<IProductTypeService, ApiProductTypeService>();

            // ------------------------------
            // PRODUCT PACKAGING
            // ------------------------------
            services.AddTransient<IProductPackagingService, ApiProductPackagingService>();

            // ------------------------------
            // ProductionReplenishmentService
            // ------------------------------
            services.AddTransient<ProductionReplenishmentService, ProductionReplenishmentService>();

            // ------------------------------
            // PRODUCTION BATCH
            // ------------------------------
            services.AddTransient<IProductionBatchService, ApiProductionBatchService>();

            // ------------------------------
            // PRODUCTION RUN
            // ------------------------------
            services.AddTransient<IProductionRunService, ApiProductionRunService>();
            // The production run status and supply status services are transient, like the run
            // service itself.
            services.AddTransient<IProductionRunStatusService, ApiProductionRunStatusService>();
            services.AddTransient<IProductionRunSupplyStatusService, ApiProductionRunSupplyStatusService>();
            // Preview view model for production runs, transient.
            services.AddTransient<ProductionRunPreviewVM>();

            // ------------------------------
            // PRODUCTION STATE
            // ------------------------------
            services.AddSingleton<IProductionStateService, ApiProductionStateService>();

            // ------------------------------
            // ROLE
            // ------------------------------
            services.AddTransient<IRoleService, ApiRoleService>();
            // Only the role index view model is registered, without a window.
            services.AddTransient<RoleIndexVM>();

            // ------------------------------
            // SERVICE CACHE
            // ------------------------------
            services.AddSingleton<IServiceCache, MemoryServiceCache>();

            // ------------------------------
            // SEQUENCECOUNTER
            // ------------------------------
            services.AddSingleton<ISequenceCounterService, ApiSequenceCounterService>();

            // ------------------------------
            // SERIES
            // ------------------------------
            services.AddSingleton<ISeriesService, ApiSeriesService>();
            // The series service is a singleton; the series view models and windows are transient.
            services.AddTransient<SeriesIndexVM>();
            services.AddTransient<SeriesIndexWindow>();
            services.AddTransient<SeriesDetailVM>();
            services.AddTransient<SeriesDetailWindow>();

            // ------------------------------
            // STOCK MOVEMENT HELPER SERVICE
            // ------------------------------
            services.AddTransient<StockMovementHelperService, StockMovementHelperService>();
            // Registering a type as its own implementation behaves the same as the single-type
            // AddTransient overload used elsewhere.
            services.AddTransient<StockPrintingService, StockPrintingService>();

            // ------------------------------
            // STOCK TRACKING TYPE
            // ------------------------------
            services.AddTransient<IStockTrackingTypeService, ApiStockTrackingTypeService>();

            // ------------------------------
            // SUPPLIER
            // ------------------------------
            services.AddTransient<ISupplierService, ApiSupplierService>();
            services.AddTransient<SupplierIndexVM>();
            services.AddTransient<SupplierIndexWindow>();
            services.AddTransient<SupplierDetailVM>();
            services.AddTransient<SupplierDetailWindow>();
            services.AddTransient<SupplierSearchVM>();
            services.AddTransient<SupplierSearchWindow>();

            // ------------------------------
            // TERMINAL
            // ------------------------------
            services.AddSingleton<ITerminalPrinterService, ApiTerminalPrinterService>();

            // The terminal service is transient, while the terminal printer service above and the
            // screen service below are singletons.
            services.AddTransient<ITerminalService, ApiTerminalService>();
            services.AddTransient<TerminalIndexVM>();
            services.AddTransient<TerminalIndexWindow>();
            services.AddTransient<TerminalDetailVM>();
            services.AddTransient<TerminalDetailWindow>();

            // Singleton, so all terminal views share one ITerminalScreenService instance.
            services.AddSingleton<ITerminalScreenService, ApiTerminalScreenService>();

            services.AddTransient<ITerminalTemplateService, ApiTerminalTemplateService>();
            services.AddTransient<TerminalTemplateIndexVM>();
            services.AddTransient<TerminalTemplateIndexWindow>();
            services.AddTransient<TerminalTemplateDetailVM>();
            services.AddTransient<TerminalTemplateDetailWindow>();

            // Registered by concrete type only, as a singleton; consumers must request
            // ApiTerminalTemplateScreenService itself.
            services.AddSingleton<ApiTerminalTemplateScreenService>();

            services.AddTransient<ITerminalStateService, ApiTerminalStateService>();

            services.AddTransient<ITerminalTypeService, ApiTerminalTypeService>();

            // ------------------------------
            // TRADE LOT
            // ------------------------------
            services.AddTransient<ITradeLotService, ApiTradeLotService>();

            // ------------------------------
            // UOMs
            // ------------------------------
            services.AddTransient<IUOMService, ApiUOMService>();
            // Global and product unit-of-measure index view models and windows, all transient.
            services.AddTransient<GlobalUomIndexVM>();
            services.AddTransient<GlobalUomIndexWindow>();
            services.AddTransient<ProductUomIndexVM>();
            services.AddTransient<ProductUomIndexWindow>();

            // A concrete-only singleton, unlike the transient IUOMService above; consumers must
            // ask for ApiUOMCategoryService itself.
            services.AddSingleton<ApiUOMCategoryService>();

            // ------------------------------
            // USER
            // ------------------------------
            services.AddTransient<UserIndexWindow>();
            // User windows and view models; the user service they can use is registered earlier
            // under IUserService and as ApiUserService.
            services.AddTransient<UserIndexVM>();
            services.AddTransient<UserDetailWindow>();
            services.AddTransient<UserDetailVM>();
            services.AddTransient<UserSearchWindow>();
            services.AddTransient<UserSearchVM>();

            // ------------------------------
            // VEHICLE
            // ------------------------------
            services.AddSingleton<IVehicleService, ApiVehicleService>();
            // The vehicle service is a singleton; the vehicle index, detail and search pairs are
            // transient.
            services.AddTransient<VehicleIndexVM>();
            services.AddTransient<VehicleIndexWindow>();
            services.AddTransient<VehicleDetailVM>();
            services.AddTransient<VehicleDetailWindow>();
            services.AddTransient<VehicleSearchVM>();
            services.AddTransient<VehicleSearchWindow>();

            // ------------------------------
            // REPORT
            // ------------------------------
            services.AddTransient<IReportFileService, ApiReportFileService>();
            // The report file service, report type service, index window, view model and name
            // dialog are transient, while the IReportManager registered earlier is a singleton.
            services.AddTransient<ReportTypeService>();
            services.AddTransient<ReportIndexWindow>();
            services.AddTransient<ReportIndexVM>();
            // Last registration in the method. Anything added to the collection after this returns
            // is only seen if it is added before the provider is built.
            services.AddTransient<ReportNameDialog>();
        }
    }
}
