/*
 * Starts the Blazor WebAssembly client. It registers the UI libraries, browser local storage, the
 * in-memory cache, the API and hub clients, and a long list of API-backed service implementations
 * in the dependency-injection container. It then builds the host and publishes the host's service
 * provider through a static locator. Finally it hooks console logging for unhandled exceptions and
 * runs the host until it stops.
 */
using Blazored.LocalStorage;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.AspNetCore.Components.WebAssembly.Hosting;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor.Services;
using Reporting.Display;
using Reporting.Interfaces;
using Server.Client.Hubs;
using Server.Client.Lib;
using Server.Client.Services;
using Shared.Client.Interfaces;
using Shared.Client.Network;
using Shared.Client.Processors;
using Shared.Client.Services;
using Shared.Common.Caching;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Common.Services;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using System;
using System.Threading.Tasks;
using MudExtensions.Services;

namespace Server.Client
{
    internal static class Program
    {
        static async Task Main(string[] args)
        {
            var builder = WebAssemblyHostBuilder.CreateDefault(args);

            // Setting both snackbar transition durations to zero makes snackbars appear and
            // disappear without animation.
            builder.Services.AddMudServices(config =>
            {
                config.SnackbarConfiguration.ShowTransitionDuration = 0;
                config.SnackbarConfiguration.HideTransitionDuration = 0;
            }).AddMudExtensions();

            builder.Services.AddBlazoredLocalStorage();

            builder.Services.AddMemoryCache();

            // The singletons registered here give one instance to every consumer, so any state
            // they hold, such as connections or layout settings, is shared app-wide.
            builder.Services.AddSingleton<LayoutService>();

            builder.Services.AddSingleton<IApiClient, ApiClient>();

            builder.Services.AddSingleton<IApiHubClient, ApiHubClient>();

            // The factory ignores the service provider and builds the helper directly with
            // ApplicationType.Client and false, so no constructor dependencies are resolved from
            // the container.
            builder.Services.AddSingleton<IAppHelperService, AppHelperService>(serviceProvider =>
            {
                var appHelperService = new AppHelperService(ApplicationType.Client, false);
                return appHelperService;
            });

            builder.Services.AddSingleton<ApiPrintServerService>();

            builder.Services.AddSingleton<ApiHubService>();

            // Transient registrations create a new instance on each resolution, so any state one
            // of these services keeps is not shared with other consumers.
            builder.Services.AddTransient<BarcodeProcessor>();

            builder.Services.AddTransient<ICarrierService, ApiCarrierService>();

            builder.Services.AddTransient<ICompanyService, ApiCompanyService>();

            builder.Services.AddTransient<ICustomerService, ApiCustomerService>();

            builder.Services.AddTransient<IDiagnosticsService, ApiDiagnosticsService>();

            builder.Services.AddTransient<IDocumentService, ApiDocumentService>();

            builder.Services.AddTransient<IDocumentLeaseStore, ApiDocumentLeaseStore>();

            builder.Services.AddTransient<IDocumentStatusService, ApiDocumentStatusService>();

            builder.Services.AddTransient<IDocumentTypeService, ApiDocumentTypeService>();

            builder.Services.AddTransient<IDocumentTypeDocumentStatusMappingService, ApiDocumentTypeDocumentStatusMappingService>();

            builder.Services.AddTransient<IDriverService, ApiDriverService>();

            builder.Services.AddTransient<IEggProducerSiteService, ApiEggProducerSiteService>();

            // The event store is a singleton among transient services, so every transient instance
            // that depends on it shares the same store.
            builder.Services.AddSingleton<IEntityEventStore, EntityEventStore>();

            builder.Services.AddTransient<IGS1Encoder, JsGS1Encoder>();

            builder.Services.AddTransient<IHandlingUnitService, ApiHandlingUnitService>();

            builder.Services.AddTransient<IHandlingUnitTypeService, ApiHandlingUnitTypeService>();

            builder.Services.AddTransient<IInventoryService, ApiInventoryService>();

            builder.Services.AddTransient<ILocationService, ApiLocationService>();

            builder.Services.AddTransient<ILotService, ApiLotService>();

            builder.Services.AddTransient<ILotTypeService, ApiLotTypeService>();

            builder.Services.AddTransient<IOfflineShipmentService, ApiOfflineShipmentService>();

            builder.Services.AddTransient<IPackSpecService, ApiPackSpecService>();

            builder.Services.AddTransient<IPackSpecProductService, ApiPackSpecProductService>();

            builder.Services.AddTransient<IProductService, ApiProductService>();

            builder.Services.AddTransient<IProductTypeService, ApiProductTypeService>();

            builder.Services.AddTransient<ProductionReplenishmentService>();

            builder.Services.AddTransient<IProductionRunService, ApiProductionRunService>();

            builder.Services.AddTransient<ApiReleaseService>();

            builder.Services.AddTransient<IReportFileService, ApiReportFileService>();

            builder.Services.AddTransient<ISeriesService, ApiSeriesService>();

            builder.Services.AddTransient<StockMovementHelperService>();

            builder.Services.AddTransient<ISequenceCounterService, ApiSequenceCounterService>();

            // Because the cache is a singleton, cached entries outlive the transient services that
            // read or write them.
            builder.Services.AddSingleton<IServiceCache, MemoryServiceCache>();

            builder.Services.AddTransient<ISupplierService, ApiSupplierService>();

            builder.Services.AddTransient<ITerminalService, ApiTerminalService>();

            builder.Services.AddTransient<ITerminalPrinterService, ApiTerminalPrinterService>();

            builder.Services.AddTransient<IUOMService, ApiUOMService>();

            builder.Services.AddTransient<IVehicleService, ApiVehicleService>();

            // Registrations must all come before Build, because services added to builder.Services
            // after this point do not reach the built host's provider.
            var host = builder.Build();

            // The locator is assigned after Build and before RunAsync, so code that resolves
            // through ServiceLocator while the app runs finds this container.
            ServiceLocator.ServiceProvider = host.Services;

            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                // ExceptionObject is typed as object and may not be an Exception, in which case
                // the cast yields null and the handler logs a fixed message instead.
                var ex = e.ExceptionObject as Exception;
                if (ex == null)
                {
                    Console.WriteLine("Exception is null");
                    return;
                }

                // Only the message is written, so the stack trace and inner exceptions do not
                // appear in the console.
                Console.WriteLine($"An unhandled exception occurred: {ex.Message}");
            };

            // Exceptions escaping RunAsync are caught and their message logged, so Main then
            // returns normally instead of rethrowing.
            try
            {
                await host.RunAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Caught exception: {ex.Message}");
            }
        }
    }
}
