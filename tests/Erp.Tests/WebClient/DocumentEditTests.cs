/*
 * Drives the DocumentEdit scanning page on a goods reception built by OpenGoodsReceptionAsync. The
 * page is opened by document type code and barcode, and scans are fed through
 * WebClientContext.ScanAsync. The tests then check the saved lines, the snackbar messages, the
 * navigation back and the removal of event handlers. Each test takes ownership of the returned
 * WebClientContext and disposes it with await using.
 */
using Bunit;
using Microsoft.AspNetCore.Components;
using Microsoft.Extensions.DependencyInjection;
using Server.Client.Pages;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Interfaces;

namespace Erp.Tests.WebClient;

/// <summary>The document scanning page, on the server's real services.</summary>
public class DocumentEditTests
{
    /// <summary>
    /// Seeds the data layer and adds a product with barcode 5601111111113 whose stock tracking is
    /// not lot. It also adds an open RM document with no lines and a terminal at the seeded
    /// building. The context is returned undisposed, so the caller must dispose it.
    /// </summary>
    private static async Task<(WebClientContext Web, global::Shared.Common.Models.TerminalModel Terminal, string DocumentBarcode, Guid DocumentId, Guid ProductId)> OpenGoodsReceptionAsync()
    {
        var web = new WebClientContext();
        var seed = await web.Layer.SeedAsync();
        var untracked = (await web.Get<IStockTrackingTypeService>().GetAllAsync()).First(t => t.Id != StockTrackingType.LotId);
        var productId = await web.Get<IProductService>().SaveAsync(new Product
        {
            Reference = "P002", Name = "Tabuleiro", GTIN = "", Barcode = "5601111111113", AltReference = "", UOMId = seed.Unit.Id,
            ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = untracked.Id, IsActive = true
        });
        var documentId = await web.Get<IDocumentService>().SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RMId, SeriesId = seed.SeriesId, DocumentStatusId = DocumentStatus.OpenId,
            Date = DateTime.Today, DestinationLocationId = seed.W1.Id, DocumentLines = []
        });
        // The barcode is read back after the save because the page is opened by it.
        var barcode = (await web.Get<IDocumentService>().FindByIdAsync(documentId))!.Barcode;
        var terminal = await web.AddTerminalAsync(seed.SeriesId, seed.Building.Id!.Value);
        return (web, terminal, barcode, documentId, productId);
    }

    [Fact]
    public async Task OpensByTypeAndBarcode_ScansAProduct_AndSavesIt()
    {
        var (web, terminal, barcode, documentId, productId) = await OpenGoodsReceptionAsync();
        // The context is returned undisposed by the helper, so this test disposes it when its
        // scope ends.
        await using var _ = web;
        var (dialogs, _) = web.RenderProviders();

        var page = web.RenderPage<DocumentEdit>(terminal, p => p.Add(x => x.DocTypeCode, "RM").Add(x => x.Barcode, barcode));
        page.WaitForAssertion(() => Assert.Contains(barcode, page.Markup));

        await web.ScanAsync(page, "5601111111113");
        // Scanning the product opens a dialog, and its confirm button adds the line.
        dialogs.WaitForElement("button.confirm").Click();
        page.WaitForAssertion(() => Assert.Contains("Tabuleiro", page.Markup));

        page.FindAll("button").First(b => b.TextContent.Trim() == "Gravar").Click();

        // The save finishes after the click, so the stored document is polled for up to ten
        // seconds. It must hold one line for the product with quantity 1 from the single scan, and
        // that line must have one allocation.
        page.WaitForAssertion(() =>
        {
            var saved = web.Get<IDocumentService>().FindByIdAsync(documentId, ["DocumentLines", "DocumentLines.DocumentLineAllocations"]).GetAwaiter().GetResult();
            var line = Assert.Single(saved!.DocumentLines!);
            Assert.Equal(productId, line.ProductId);
            Assert.Equal(1m, line.Quantity);
            Assert.Single(line.DocumentLineAllocations!);
        }, TimeSpan.FromSeconds(10));
    }

    [Fact]
    public async Task AScanOfAnUnknownCodeIsRefused()
    {
        var (web, terminal, barcode, _, _) = await OpenGoodsReceptionAsync();
        await using var __ = web;
        var (dialogs, snackbars) = web.RenderProviders();

        var page = web.RenderPage<DocumentEdit>(terminal, p => p.Add(x => x.DocTypeCode, "RM").Add(x => x.Barcode, barcode));
        page.WaitForAssertion(() => Assert.Contains(barcode, page.Markup));

        // The barcode matches no product. A snackbar reports it, no confirm dialog opens and no
        // line appears.
        await web.ScanAsync(page, "0000000000000");

        snackbars.WaitForAssertion(() => Assert.Contains("Codigo não encontrado", snackbars.Markup));
        Assert.Empty(dialogs.FindAll("button.confirm"));
        Assert.DoesNotContain("Tabuleiro", page.Markup);
    }

    [Fact]
    public async Task AnUnknownDocumentBarcodeIsReportedAndThePageGoesBack()
    {
        var (web, terminal, _, _, _) = await OpenGoodsReceptionAsync();
        await using var __ = web;
        var (_, snackbars) = web.RenderProviders();

        // RM0000000000 matches no document, so the page reports it and navigates to the RM
        // document list.
        var page = web.RenderPage<DocumentEdit>(terminal, p => p.Add(x => x.DocTypeCode, "RM").Add(x => x.Barcode, "RM0000000000"));

        snackbars.WaitForAssertion(() => Assert.Contains("Documento não encontrado", snackbars.Markup));
        page.WaitForAssertion(() => Assert.EndsWith("/scan-terminal/Documents/RM", web.Bunit.Services.GetRequiredService<NavigationManager>().Uri));
    }

    [Fact]
    public async Task LeavingThePageRemovesItsEventHandlers()
    {
        var (web, terminal, barcode, _, _) = await OpenGoodsReceptionAsync();
        await using var __ = web;
        // The counting store from the production run tests replaces the event store in bUnit's
        // services, so handler registrations can be counted.
        var events = new ProductionRunPageTests.CountingEventStore();
        web.Bunit.Services.AddSingleton<IEntityEventStore>(events);
        web.RenderProviders();

        var page = web.RenderPage<DocumentEdit>(terminal, p => p.Add(x => x.DocTypeCode, "RM").Add(x => x.Barcode, barcode));
        page.WaitForAssertion(() => Assert.Contains(barcode, page.Markup));
        // The page registers at least one handler once it has loaded. Disposing all components
        // must dispose every registration, which brings the count back to zero.
        Assert.NotEqual(0, events.Registered);
        await web.Bunit.DisposeComponentsAsync();

        Assert.Equal(0, events.Registered);
    }
}
