using Bunit;
using Erp.Tests.Data;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using MudBlazor.Services;
using Server.Client.Services;
using Shared.Client.Interfaces;
using Shared.Client.Network;
using Shared.Client.Processors;
using Shared.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Events.Interfaces;

namespace Erp.Tests.WebClient;

/// <summary>
/// bUnit with the web client's own registrations (Program.cs) for what is the client's, and the server's real
/// services on in-memory SQLite (DataLayer) for every I*Service the pages inject.
/// </summary>
public sealed class WebClientContext : IAsyncDisposable
{
    public DataLayer Layer { get; } = new();
    public BunitContext Bunit { get; } = new();

    public WebClientContext()
    {
        Bunit.JSInterop.Mode = JSRuntimeMode.Loose;
        Bunit.Services.AddMudServices();
        Bunit.Services.AddLogging();
        // the client's own services; what they take from the server side comes from the DataLayer
        Bunit.Services.AddSingleton<IApiHubClient>(_ => new global::Server.Client.Hubs.ApiHubClient(Get<IEntityEventStore>()));
        Bunit.Services.AddSingleton<IApiClient, ApiClient>();
        Bunit.Services.AddSingleton<LayoutService>();
        Bunit.Services.AddSingleton(sp => new ApiPrintServerService(sp.GetRequiredService<IApiClient>(), Get<IEntityEventStore>()));
        Bunit.Services.AddTransient(_ => ActivatorUtilities.CreateInstance<BarcodeProcessor>(Layer.Services));
        Bunit.Services.AddTransient(_ => ActivatorUtilities.CreateInstance<ProductionReplenishmentService>(Layer.Services));
        Bunit.Services.AddFallbackServiceProvider(Layer.Services);
    }

    public T Get<T>() where T : notnull => Layer.Get<T>();

    /// <summary>The providers MainLayout renders: dialogs, popovers (menus) and snackbars show in these.</summary>
    public (IRenderedComponent<MudDialogProvider> Dialogs, IRenderedComponent<MudSnackbarProvider> Snackbars) RenderProviders()
    {
        Bunit.Render<MudPopoverProvider>();
        return (Bunit.Render<MudDialogProvider>(), Bunit.Render<MudSnackbarProvider>());
    }

    /// <summary>A page as MainLayout gives it its cascading values.</summary>
    public IRenderedComponent<TPage> RenderPage<TPage>(TerminalModel terminal, Action<ComponentParameterCollectionBuilder<TPage>> parameters)
        where TPage : IComponent => Bunit.Render<TPage>(p =>
        {
            parameters(p);
            p.AddCascadingValue("CurrentTerminal", terminal);
            p.AddCascadingValue("ChangeLoaderVisibility", (Action<bool>)(_ => { }));
            p.AddCascadingValue("OnTerminalSettingsClick", EventCallback.Factory.Create<MouseEventArgs>(this, () => { }));
        });

    /// <summary>What the scanner sends through MainLayout's hidden input.</summary>
    public Task ScanAsync<TPage>(IRenderedComponent<TPage> page, string code) where TPage : IComponent =>
        page.InvokeAsync(() => Bunit.Services.GetRequiredService<LayoutService>().RaiseTextInput(code));

    /// <summary>A terminal of the seeded building with its series, loaded as MainLayout loads it.</summary>
    public async Task<TerminalModel> AddTerminalAsync(Guid seriesId, Guid locationId, Guid? eggGraderId = null)
    {
        var mainScreen = (await Get<ITerminalScreenService>().GetAllAsync()).First(x => TerminalScreen.ProductionMainCodes.Contains(x.Code));
        var templateId = await Get<ITerminalTemplateService>().AddAsync(new TerminalTemplate { Name = "Scan", TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = mainScreen.Id }] });
        var terminalId = await Get<ITerminalService>().AddAsync(new Terminal
        {
            Code = "T1", Name = "Terminal 1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = templateId,
            EggGraderId = eggGraderId, SeriesId = seriesId, IsActive = true, LocationId = locationId
        });
        var terminal = await Get<ITerminalService>().FindByIdAsync(terminalId, [nameof(Terminal.Series), nameof(Terminal.Location), nameof(Terminal.TerminalType), nameof(Terminal.TerminalDocumentTemplateRules)]);
        return new TerminalModel(terminal!);
    }

    public async ValueTask DisposeAsync()
    {
        await Bunit.DisposeAsync();
        Layer.Dispose();
    }
}
