/*
 * Runs the production run page on an egg grader's run. Scanning a pallet held at the run's
 * destination puts its stock at the run's origin location, and a snackbar reports the result.
 * Leaving the page disposes the document event handlers it registered. CountingEventStore wraps
 * the in-memory EntityEventStore and counts the registrations still live; DocumentEditTests uses
 * it too.
 */
using Bunit;
using Erp.Tests.Data;
using Microsoft.Extensions.DependencyInjection;
using Server.Client.Pages;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;
using Shared.Events.Services;

namespace Erp.Tests.WebClient;

/// <summary>The production run page records a replenishment when a volume is scanned.</summary>
public class ProductionRunPageTests
{
    [Fact]
    public async Task ScanningAVolumeBringsItsStockOntoTheLine()
    {
        await using var web = new WebClientContext();
        var seed = await web.Layer.SeedAsync();
        var closed = (await web.Get<IDocumentStatusService>().FindByCodeAsync("closed"))!;
        var pallet = (await web.Get<IHandlingUnitTypeService>().GetAllAsync()).First(t => t.Code == HandlingUnitType.PalletCode);
        // Ten units on pallet PAL0001 are put into W2, the run's destination, through a closed
        // stock-in document.
        await web.Get<IDocumentService>().SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W2.Id!.Value, seed.ProductId, seed.Unit, 10,
            new HandlingUnit { HandlingUnitIdentifier = "PAL0001", HandlingUnitTypeId = pallet.Id }));
        var graderId = await web.Get<IEggGraderService>().AddAsync(new EggGrader
        {
            Code = "G1", Name = "Grader 1", NumTracks = 2, PackingCenterLocationId = seed.Building.Id,
            EggGraderTypeId = (await web.Get<IEggGraderTypeService>().GetAllAsync()).First().Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
        var terminal = await web.AddTerminalAsync(seed.SeriesId, seed.Building.Id!.Value, graderId);
        var runs = web.Get<IProductionRunService>();
        // The run takes from W1 and delivers to W2. The scan below is expected to bring the
        // pallet's stock into W1.
        var runId = await runs.SaveAsync(new ProductionRun { EggGraderId = graderId, OriginLocationId = seed.W1.Id, DestinationLocationId = seed.W2.Id });
        var (_, snackbars) = web.RenderProviders();

        var page = web.RenderPage<ProductionRunPage>(terminal, p => p.Add(x => x.Id, runId));
        page.WaitForAssertion(() => Assert.Contains("Grader 1", page.Markup));

        await web.ScanAsync(page, "PAL0001");

        // The replenishment completes asynchronously, so the success message is awaited for up to
        // ten seconds before stock is read.
        snackbars.WaitForAssertion(() => Assert.Contains("Movimento de entrada realizado com sucesso.", snackbars.Markup), TimeSpan.FromSeconds(10));
        // W1 must hold exactly one stock level, on PAL0001, adding up to the 10 units stored in
        // W2.
        var onLine = await web.Get<IInventoryService>().GetStockLevelsAsync(new InventoryFilter { LocationIds = [seed.W1.Id!.Value] });
        Assert.Equal("PAL0001", Assert.Single(onLine).HandlingUnit!.HandlingUnitIdentifier);
        Assert.Equal(10m, onLine.Sum(l => l.Quantity));
    }

    [Fact]
    public async Task LeavingThePageRemovesItsDocumentEventHandlers()
    {
        await using var web = new WebClientContext();
        var events = new CountingEventStore();
        // The counting store is registered in bUnit's services before the page is rendered, so the
        // page resolves it in place of the real store.
        web.Bunit.Services.AddSingleton<IEntityEventStore>(events);
        var seed = await web.Layer.SeedAsync();
        var graderId = await web.Get<IEggGraderService>().AddAsync(new EggGrader
        {
            Code = "G1", Name = "Grader 1", NumTracks = 2, PackingCenterLocationId = seed.Building.Id,
            EggGraderTypeId = (await web.Get<IEggGraderTypeService>().GetAllAsync()).First().Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
        var terminal = await web.AddTerminalAsync(seed.SeriesId, seed.Building.Id!.Value, graderId);
        var runId = await web.Get<IProductionRunService>().SaveAsync(new ProductionRun { EggGraderId = graderId, OriginLocationId = seed.W1.Id, DestinationLocationId = seed.W2.Id });
        web.RenderProviders();

        var page = web.RenderPage<ProductionRunPage>(terminal, p => p.Add(x => x.Id, runId));
        // The page registers exactly two handlers once it has loaded, and DisposeComponentsAsync
        // must dispose both.
        page.WaitForAssertion(() => Assert.Equal(2, events.Registered));
        await web.Bunit.DisposeComponentsAsync();

        Assert.Equal(0, events.Registered);
    }

    /// <summary>The in-memory event store, counting the handlers still registered.</summary>
    internal sealed class CountingEventStore : IEntityEventStore
    {
        /// <summary>
        /// The real store keeps the handlers and raises events; this class only wraps the
        /// registrations it returns.
        /// </summary>
        private readonly EntityEventStore _store = new();
        /// <summary>
        /// A public field, so Interlocked can update it through ref and the tests can read it
        /// directly.
        /// </summary>
        public int Registered;

        public IDisposable RegisterHandler<TEvent>(Action<TEvent> handler) => Count(_store.RegisterHandler(handler));
        public IDisposable RegisterHandler<TEvent>(Func<TEvent, Task> handler) => Count(_store.RegisterHandler(handler));
        /// <summary>
        /// Raising is passed straight through; only registrations are counted.
        /// </summary>
        public Task Raise<TEvent>(TEvent evt) => _store.Raise(evt);

        /// <summary>
        /// Each registration adds one to the count. It is wrapped so that its Dispose takes one off
        /// again before disposing the inner registration.
        /// </summary>
        private IDisposable Count(IDisposable registration)
        {
            Interlocked.Increment(ref Registered);
            return new Registration(this, registration);
        }

        private sealed class Registration(CountingEventStore store, IDisposable inner) : IDisposable
        {
            public void Dispose()
            {
                Interlocked.Decrement(ref store.Registered);
                inner.Dispose();
            }
        }
    }
}
