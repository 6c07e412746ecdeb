/*
 * Renders the web client's MudBlazor dialogs and the settings component through WebClientContext,
 * using the server's services over seeded data, and drives them as a user would. Markup is awaited
 * with WaitForAssertion, rows and buttons are clicked, and the dialog's Result task gives back
 * what it returned. Dialogs are shown through IDialogService inside the dialog provider's
 * InvokeAsync, so they render in that provider.
 */
using Bunit;
using Data.Context.DbContexts;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Erp.Tests.WebClient;

/// <summary>The web client's dialogs and panels.</summary>
public class DialogTests
{
    [Fact]
    public async Task RMSearchListsTheConfirmedReceptionsAndReturnsThePickedOne()
    {
        await using var web = new WebClientContext();
        var seed = await web.Layer.SeedAsync();
        var documents = web.Get<IDocumentService>();
        // Local factory for a reception with no lines. The two receptions differ only in status,
        // so filtering by status is the only thing this test tells apart.
        Document Reception(Guid statusId) => new()
        {
            DocumentTypeId = DocumentType.RFId, SeriesId = seed.SeriesId, DocumentStatusId = statusId,
            Date = DateTime.Today, DestinationLocationId = seed.W1.Id, DocumentLines = []
        };
        var confirmedId = await documents.SaveDocumentAsync(Reception(DocumentStatus.ConfirmedId));
        var openId = await documents.SaveDocumentAsync(Reception(DocumentStatus.OpenId));
        var confirmed = (await documents.FindByIdAsync(confirmedId))!.Barcode;
        var open = (await documents.FindByIdAsync(openId))!.Barcode;
        // The providers are rendered before ShowAsync because the dialog appears inside the
        // rendered dialog provider.
        var (dialogs, _) = web.RenderProviders();

        var reference = await dialogs.InvokeAsync(() => web.Bunit.Services.GetRequiredService<IDialogService>().ShowAsync<DocumentRMSearchDialog>(null, new DialogParameters()));

        dialogs.WaitForAssertion(() => Assert.Contains(confirmed, dialogs.Markup));
        // Once the confirmed reception's barcode shows, the open one's must be absent, so the open
        // reception is filtered out.
        Assert.DoesNotContain(open, dialogs.Markup);
        // The row is picked first and then Confirmar is clicked. The dialog's result data must be
        // the document that was picked.
        dialogs.FindAll("tr").First(r => r.TextContent.Contains(confirmed)).Click();
        dialogs.FindAll("button").First(b => b.TextContent.Trim() == "Confirmar").Click();

        var result = await reference.Result;
        Assert.Equal(confirmedId, Assert.IsType<Document>(result!.Data).Id);
    }

    [Fact]
    public async Task NewEggProducerCodeTakesTheSystemDigitOnceAndRefusesAMalformedCode()
    {
        await using var web = new WebClientContext();
        // The production system with code 1 is given to the dialog, and the expected result starts
        // with that digit exactly once.
        var freeRange = (await web.Get<AppDbContext>().EggProductionSystems.AsNoTracking().ToListAsync()).First(s => s.Code == 1);
        var (dialogs, snackbars) = web.RenderProviders();
        var parameters = new DialogParameters<NewEggProducerCodeDialog> { { x => x.EggProductionSystem, freeRange } };

        var reference = await dialogs.InvokeAsync(() => web.Bunit.Services.GetRequiredService<IDialogService>().ShowAsync<NewEggProducerCodeDialog>(null, parameters));
        var confirm = () => dialogs.FindAll("button").First(b => b.TextContent.Trim() == "Confirmar").Click();

        // Confirming the malformed 1p shows the snackbar error and leaves the dialog open, with
        // its Result still pending.
        dialogs.WaitForElement(".egg-producer-code-field input").Input("1p");
        confirm();
        snackbars.WaitForAssertion(() => Assert.Contains("Cod. Produtor inválido", snackbars.Markup));
        Assert.False(reference.Result.IsCompleted);

        // A lower-case code typed without the system digit comes back upper-cased with the digit
        // in front: pt1234567 gives 1PT1234567.
        dialogs.Find(".egg-producer-code-field input").Input("pt1234567");
        confirm();

        var result = await reference.Result;
        Assert.Equal("1PT1234567", result!.Data);
    }

    [Fact]
    public async Task SettingsSendsTheTypedCodeOnEnter()
    {
        await using var web = new WebClientContext();
        (KeyboardEventArgs Key, string Code)? sent = null;
        // The callback keeps the key event together with the typed code, so both can be checked
        // after Enter.
        var settings = web.Bunit.Render<SettingsComponent>(p => p.Add(x => x.OnBarcodeKeyDown, args => sent = args));

        var input = settings.Find("input.barcode-input");
        input.Input("PAL0001");
        input.KeyDown(new KeyboardEventArgs { Key = "Enter", Code = "Enter" });

        Assert.Equal("PAL0001", sent?.Code);
        Assert.Equal("Enter", sent?.Key.Key);
    }
}
