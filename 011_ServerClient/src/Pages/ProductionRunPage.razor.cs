/*
 * Renders a production-run screen for a scanning terminal by building its render tree by hand, and
 * lets the operator add or return stock by scanning codes. On initialization it checks the
 * cascaded terminal and its series, then loads the run named by the route Id and computes its
 * replenishments. It also subscribes to document create and update events so the list is
 * recomputed. Scanned text arrives from the LayoutService text-input event or from the
 * SettingsComponent's Enter key, and both go through ProcessBarcode. A code matching a listed
 * handling unit returns that stock, and any other code is looked up as a label to add stock. After
 * each successful movement the run is reloaded. Dispose removes the event subscription and both
 * handler registrations.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Components;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System.Text;

namespace Server.Client.Pages;

/// <summary>
/// The guid route constraint means only URLs whose last segment parses as a Guid reach this page,
/// and that value is bound to Id.
/// </summary>
[Route("/ProductionRuns/{Id:guid}")]
public class ProductionRunPage : ComponentBase, IDisposable
{
    [Parameter] public Guid Id { get; set; }
    /// <summary>
    /// Called with true before the initial load and with false after the event handlers are
    /// registered.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")] public Action<bool> ChangeLoaderVisibility { get; set; }
    /// <summary>
    /// Forwarded both to the gear button in the header and to the SettingsComponent when it is
    /// shown.
    /// </summary>
    [CascadingParameter(Name = "OnTerminalSettingsClick")] public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }
    /// <summary>
    /// Checked at the start of initialization: a null terminal or a terminal without a Series shows
    /// an error and navigates back before anything is loaded or subscribed.
    /// </summary>
    [CascadingParameter(Name = "CurrentTerminal")] public required TerminalModel CurrentTerminal { get; set; }

    /// <summary>
    /// Fixed instruction text shown in the strip above the replenishment list.
    /// </summary>
    private string OperationDescription => "Leia Código do Volume";

    [Inject] private ProductionReplenishmentService ProductionReplenishmentService { get; set; }
    [Inject] private LayoutService LayoutService { get; set; }
    [Inject] private ITerminalService TerminalService { get; set; }
    [Inject] private ISnackbar Snackbar { get; set; }
    [Inject] private ISeriesService SeriesService { get; set; }
    [Inject] private IProductService ProductService { get; set; }
    [Inject] private IPackSpecProductService PackSpecProductService { get; set; }
    [Inject] private IInventoryService InventoryService { get; set; }
    [Inject] private IHandlingUnitService HandlingUnitService { get; set; }
    [Inject] private IEntityEventStore EntityEventStore { get; set; }
    [Inject] private IProductionRunService ProductionRunService { get; set; }
    [Inject] private IDialogService DialogService { get; set; }
    [Inject] private IJSRuntime JSRuntime { get; set; }
    [Inject] private NavigationManager NavigationManager { get; set; }

    /// <summary>
    /// Starts as an empty model so the header's null-conditional lookups have something to read
    /// before the load finishes; LoadProductionRunAsync replaces it with a model wrapping the
    /// fetched entity.
    /// </summary>
    private ProductionRunModel productionRunModel = new();

    /// <summary>
    /// Replaced as a whole by RefreshReplenishments. Each item is rendered as a
    /// ProductionReplenishmentComponent, and ProcessBarcode searches the lines of every item.
    /// </summary>
    private List<ProductionReplenishmentModel> replenishments = new();

    /// <summary>
    /// While true, the SettingsComponent is rendered at the top of the main area. A barcode
    /// submitted with Enter clears it.
    /// </summary>
    private bool isSettingsOpen = false;
    /// <summary>
    /// While true, BuildRenderTree stops after the style block and page title, so no run data is
    /// drawn during initialization.
    /// </summary>
    private bool isLoading = false;

    /// <summary>
    /// Assigned by the reference capture each time the SettingsComponent renders. It is used to
    /// clear the barcode text after a scan succeeds.
    /// </summary>
    private SettingsComponent? settingsComponent;

    /// <summary>
    /// Both registrations stay null if initialization returns early; Dispose uses null-conditional
    /// calls for that reason.
    /// </summary>
    private IDisposable? documentCreatedRegistration;
    private IDisposable? documentUpdatedRegistration;

    /// <summary>
    /// Makes the back and gear buttons square at 48 pixels. min-width:0 lets them be narrower than
    /// the button's default minimum width.
    /// </summary>
    private const string ButtonStyle = "width: 48px; height: 48px; min-width:0";

    /// <summary>
    /// Sequence numbers are literal constants tied to each source position, which Blazor's diffing
    /// relies on, so they must not be computed or reordered when editing. Layout: a header with
    /// back button, title, location and grader names, and a gear button; then a main area with the
    /// optional settings panel, the instruction strip, and a scrollable replenishment list.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<style>\r\n    .main {\r\n        position: relative;\r\n        display: flex;\r\n        flex-direction: column;\r\n        flex-grow: 1;\r\n        background-color: #1F2937;\r\n        overflow: hidden;\r\n    }\r\n</style>\r\n\r\n");

        builder.OpenComponent<PageTitle>(1);
        builder.AddAttribute(2, "ChildContent", (RenderFragment)(title => title.AddMarkupContent(3, "Produção")));
        builder.CloseComponent();

        // Returning here after the title keeps the markup minimal during loading. The next
        // StateHasChanged after isLoading is cleared draws the full page.
        if (isLoading)
        {
            return;
        }

        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "style", "height: 100%; background:black; font-size: 12px");

        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "d-flex flex-column");
        builder.AddAttribute(8, "style", "height: 100%; width: 100%; max-width: 600px; margin: 0 auto; background:white");

        // Header bar
        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "d-flex");
        builder.AddAttribute(11, "Style", "color: white; background:black");

        builder.OpenElement(12, "div");
        builder.OpenComponent<MudButton>(13);
        builder.AddComponentParameter(14, "Class", "rounded-0");
        builder.AddComponentParameter(15, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, GoBack));
        builder.AddComponentParameter(16, "Style", ButtonStyle);
        builder.AddAttribute(17, "ChildContent", (RenderFragment)(content =>
            content.AddMarkupContent(18, "<i class=\"fa-sharp fa-light fa-chevron-left\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "class", "d-flex flex-grow-1 px-1 flex-column");
        builder.AddAttribute(22, "style", "font-size: 11px; overflow: hidden;");
        builder.AddMarkupContent(23, "<div><div style=\"text-align: center; color: white; font-weight: bold; font-style: italic;\">\r\n                            Produção\r\n                        </div></div>\r\n                    ");
        builder.OpenElement(24, "div");
        builder.AddAttribute(25, "style", "overflow: hidden; text-overflow: ellipsis; color: #E5E7EB;");
        builder.OpenElement(26, "div");
        builder.AddMarkupContent(27, "<i class=\"fa-sharp fa-light fa-warehouse mr-1\"></i> ");
        // The null-conditional chain renders empty text when the grader or its packing-center
        // location is missing, instead of throwing.
        builder.AddContent(28, productionRunModel?.EggGrader?.PackingCenterLocation?.Name);
        builder.CloseElement();
        builder.OpenElement(30, "div");
        builder.AddMarkupContent(31, "<i class=\"fa-sharp fa-light fa-conveyor-belt-arm mr-1\"></i> ");
        builder.AddContent(32, productionRunModel?.EggGrader?.Name);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(34, "div");
        builder.OpenComponent<MudButton>(35);
        builder.AddComponentParameter(36, "Class", "rounded-0");
        builder.AddComponentParameter(37, "Style", ButtonStyle);
        builder.AddComponentParameter(38, "OnClick", EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
        builder.AddAttribute(39, "ChildContent", (RenderFragment)(content =>
            content.AddMarkupContent(40, "<i class=\"fa-sharp fa-light fa-gear rounded-0\"></i>")));
        builder.CloseComponent();
        builder.CloseElement();

        builder.CloseElement();

        // Main area
        builder.OpenElement(42, "div");
        builder.AddAttribute(43, "class", "main");

        if (isSettingsOpen)
        {
            builder.OpenComponent<SettingsComponent>(44);
            // The callback receives a tuple of the key event and the current barcode text;
            // HandleBarcodeKeyDown acts only on Enter.
            builder.AddComponentParameter(45, "OnBarcodeKeyDown",
                EventCallback.Factory.Create<(KeyboardEventArgs, string)>(this, HandleBarcodeKeyDown));
            builder.AddComponentParameter(46, "OnTerminalSettingsClick",
                EventCallback.Factory.Create<MouseEventArgs>(this, OnTerminalSettingsClick));
            builder.AddComponentReferenceCapture(47, component => settingsComponent = (SettingsComponent)component);
            builder.CloseComponent();
        }

        builder.OpenElement(48, "div");
        builder.AddAttribute(49, "class", "relative d-flex flex-column");
        builder.OpenElement(50, "div");
        builder.AddAttribute(51, "class", "w-100 p-2 d-flex align-center justify-center");
        builder.AddAttribute(52, "Style", $"color: {Colors.BlueGray.Lighten4}; background:{Colors.BlueGray.Darken4}; font-size: 12px");
        builder.OpenElement(53, "span");
        builder.AddMarkupContent(54, "<i class=\"fa-sharp fa-light fa-tag mr-1\"></i> ");
        builder.OpenElement(55, "span");
        builder.AddContent(56, OperationDescription);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(58, "div");
        builder.AddAttribute(59, "class", "relative d-flex flex-column flex-grow-1");
        builder.AddAttribute(60, "style", " overflow: auto");
        builder.OpenElement(61, "div");
        builder.AddAttribute(62, "class", "p-2 d-flex flex-column flex-grow-1");

        if (productionRunModel != null)
        {
            // Each iteration reuses sequence numbers 63 to 65 without a key, so Blazor matches the
            // components to the list by position when the list is recomputed.
            foreach (var replenishment in replenishments)
            {
                builder.OpenComponent<ProductionReplenishmentComponent>(63);
                builder.AddComponentParameter(64, "ProductionReplenishmentModel", replenishment);
                builder.AddComponentParameter(65, "class", "mb-2");
                builder.CloseComponent();
            }
        }

        builder.CloseElement();
        builder.CloseElement();

        builder.CloseElement();

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Used by every error path in initialization and loading as well as by the back button.
    /// </summary>
    private void GoBack()
    {
        NavigationManager.NavigateTo("/scan-terminal/ProductionRuns/");
    }

    /// <summary>
    /// The guards run before the loader is shown or anything is subscribed, so an early return
    /// leaves nothing for Dispose except no-op unsubscribes.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (CurrentTerminal == null)
        {
            Snackbar.Add("Erro interno: Terminal não definido",
             Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        if (CurrentTerminal.Series == null)
        {
            Snackbar.Add("Erro interno: Serie não definida", Severity.Error,
                c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }

        isLoading = true;

        ChangeLoaderVisibility(true);

        LayoutService.OnTextInputAction += HandleTextInputAction;

        await LoadProductionRunAsync(Id);

        // The handler ignores the event payload, so creating any Document recomputes the
        // replenishments. InvokeAsync moves the work onto the component's dispatcher, and the
        // discarded task means exceptions would go unobserved, so they are caught and logged
        // inside.
        documentCreatedRegistration = EntityEventStore.RegisterHandler<EntityCreatedEvent<Document, Guid>>(
            evt =>
            {
                Console.WriteLine("EntityCreatedEvent<Document, Guid>");
                _ = InvokeAsync(async () =>
                {
                    try
                    {
                        await RefreshReplenishments();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                });
            });

        // Same handling as the created event: any Document update triggers a recompute on the
        // dispatcher.
        documentUpdatedRegistration = EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(
            evt =>
            {
                Console.WriteLine("EntityUpdatedEvent<Document, Guid>");
                _ = InvokeAsync(async () =>
                {
                    try
                    {
                        await RefreshReplenishments();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                });
            });

        isLoading = false;

        ChangeLoaderVisibility(false);
    }

    /// <summary>
    /// Has to be async void to match the LayoutService event's delegate, so no caller can observe
    /// its exceptions. They are caught here, logged, and shown in a snackbar.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        try
        {
            await ProcessBarcode(text);
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex);
            Snackbar.Add("Erro: " + ex.Message,
                        Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        }
    }

    /// <summary>
    /// Fetches the run with ProductionRunUtil.Includes, wraps it in a new ProductionRunModel, and
    /// recomputes replenishments. It runs at startup and after every add or return so the screen
    /// reflects the stored state. If no run is found, it shows an error and navigates back, leaving
    /// the previous model in place.
    /// </summary>
    protected async Task LoadProductionRunAsync(Guid id)
    {
        var entity = await ProductionRunService.FindByIdAsync(id, ProductionRunUtil.Includes);

        if (entity == null)
        {
            Snackbar.Add("Erro interno: Produção não encontrada",
                        Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            GoBack();
            return;
        }
        productionRunModel = new ProductionRunModel(entity);

        await RefreshReplenishments();

        StateHasChanged();
    }

    private async Task RefreshReplenishments()
    {
        // The trailing null and three false arguments are passed as they stand to the service; the
        // whole list is replaced with the result.
        replenishments = await ProductionReplenishmentService.CalculateReplenishmentsAsync(productionRunModel, null, false, false, false);
        StateHasChanged();
    }

    /// <summary>
    /// A key press counts as Enter when either its Code or its Key equals "Enter"; all other keys
    /// are ignored. Settings are closed before processing. The text is cleared only when
    /// ProcessBarcode returns true, so a failed scan leaves the entered text as it was.
    /// </summary>
    private async Task HandleBarcodeKeyDown((KeyboardEventArgs keyboardEventArgs, string barcodeText) parameters)
    {
        if (parameters.keyboardEventArgs.Code == "Enter" || parameters.keyboardEventArgs.Key == "Enter")
        {
            var barcode = parameters.barcodeText;

            CloseSettings();

            var res = await ProcessBarcode(barcode);

            if (res)
            {

                settingsComponent!.BarcodeText = string.Empty;
            }
        }
    }

    /// <summary>
    /// Sets the flag and re-renders so the SettingsComponent appears in the main area.
    /// </summary>
    protected void OpenSettings()
    {
        isSettingsOpen = true;
        StateHasChanged();
    }

    protected void CloseSettings()
    {
        isSettingsOpen = false;
        StateHasChanged();
    }

    /// <summary>
    /// Shows the error snackbar and then calls a page-level JavaScript function to play a sound.
    /// InvokeVoidAsync throws a JSException if the page defines no playAudio function.
    /// </summary>
    protected async Task ShowCodeNotFound()
    {
        Snackbar.Add("Codigo não encontrado",
                    Severity.Error, c => c.SnackbarVariant = Variant.Filled);
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// Flattens the lines of all replenishments, skips lines without a handling unit identifier,
    /// and takes the first exact, case-sensitive match. Example: lines with identifiers "A1" and
    /// "B2" and a scan of "B2" go to ReturnReplenishment for the second line; a scan of "C3" goes
    /// to TryLoadLocalProduct as a label code.
    /// </summary>
    protected async Task<bool> ProcessBarcode(string barcodeText)
    {
        foreach (var repl in replenishments)
        {
            foreach (var l in repl.Lines)
            {
                Console.WriteLine("Checking line: " + l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier + " against barcode: " + barcodeText);
            }
        }

        var replenishmentLine = replenishments.SelectMany(r => r.Lines)
            .Where(l => l.StockLevel?.HandlingUnit?.HandlingUnitIdentifier != null)
                .FirstOrDefault(l => l.StockLevel!.HandlingUnit!.HandlingUnitIdentifier == barcodeText);

        if (replenishmentLine != null)
        {
            return await ReturnReplenishment(replenishmentLine);
        }

        return await TryLoadLocalProduct(barcodeText);
    }

    /// <summary>
    /// The production-state checks apply only when the line is the first in its replenishment's
    /// queue. Then any linked supply whose status code is "active", or any linked product whose
    /// state code is "inProgress", blocks the return. Ids not found in the run model are skipped.
    /// </summary>
    protected async Task<bool> ReturnReplenishment(ProductionReplenishmentLineModel productionReplenishmentLine)
    {
        if (productionReplenishmentLine.StockLevel == null)
        {
            Snackbar.Add("Erro interno - stock level não encontrado",
                            Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        var stockLevel = productionReplenishmentLine.StockLevel;

        var productionReplenishment = productionReplenishmentLine.Parent;

        if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
        {
            foreach (var productionRunSupplyId in productionReplenishment.ProductionRunSupplyIds)
            {
                var productionRunSupply = productionRunModel.ProductionRunSupplies.FirstOrDefault(prp => prp.Id == productionRunSupplyId);

                if (productionRunSupply != null)
                {
                    if (productionRunSupply.ProductionRunSupplyStatus?.Code == "active")
                    {
                        Snackbar.Add("Não é possível devolver este abastecimento: O fornecimento " + productionRunSupply.EggOrigin?.SupplierName + " está produção",
                                        Severity.Error, c => c.SnackbarVariant = Variant.Filled);

                        return false;
                    }
                }
            }

            foreach (var productionRunProductId in productionReplenishment.ProductionRunProductIds)
            {
                var productionRunProduct = productionRunModel.ProductionRunProducts.FirstOrDefault(prp => prp.Id == productionRunProductId);

                if (productionRunProduct != null)
                {
                    if (productionRunProduct.ProductionState?.Code == "inProgress")
                    {
                        Snackbar.Add("Não é possível devolver este abastecimento: O produto " + productionRunProduct.Product?.Name + " está produção",
                                        Severity.Error, c => c.SnackbarVariant = Variant.Filled);

                        return false;
                    }
                }
            }
        }

        // Declared outside the using block so the movement found inside it is still available
        // after the busy scope ends.
        StockMovement? lastMovement = null;

        // The busy scope is disposed at the end of the block, including on each early return
        // inside it.
        using (LayoutService.BeginBusy())
        {
            // History is filtered by product, lot and handling unit; a null lot Id is passed as
            // is. The null-forgiving Value calls throw if the product or handling unit has no Id.
            var stockHistory = await InventoryService.GetStockHistoryAsync(new InventoryFilter()
            {
                ProductIds = new List<Guid>(1) { stockLevel.Product!.Id!.Value },
                LotId = stockLevel.Lot?.Id,
                HandlingUnitIds = new List<Guid>(1) { stockLevel.HandlingUnit!.Id!.Value },
            });

            // At least two movements are needed: the one that brought the stock to its current
            // location and an earlier one out of another location.
            if (stockHistory.Count <= 1)
            {
                Snackbar.Add("Erro interno - não é possível determinar o local de origem",
                                Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // The code treats the last history entry as the latest movement, and it must be at the
            // stock level's current location for the history to agree with the stock level.
            if (stockHistory.Last().LocationId != stockLevel.Location!.Id)
            {
                Snackbar.Add("Erro interno - descrepancia de local de stock",
                                Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }

            // Example: history [Out at W1, In at P1] passes both checks, and this search finds the
            // Out at W1, so W1 becomes the destination. With [In at W1, In at P1], there is no Out
            // elsewhere and the return is refused.
            lastMovement = stockHistory.LastOrDefault(m => m.LocationId != stockLevel.Location!.Id &&
            m.Direction == StockMovementDirection.Out);

            if (lastMovement == null)
            {
                Snackbar.Add("Erro interno - não é possível determinar o local de origem",
                                Severity.Error, c => c.SnackbarVariant = Variant.Filled);
                return false;
            }
        }

        var destinationLocation = lastMovement.Location!;

        // Lines that are not first in the queue skip the dialog and return the whole available
        // quantity.
        var qty = stockLevel.Available;

        // For the first line, the operator confirms or edits the quantity in a dialog. A missing
        // result, or data that is not a decimal (including null data), returns false and moves
        // nothing.
        if (productionReplenishmentLine == productionReplenishment.FirstLineInQueue)
        {
            var dialogOptions = new DialogOptions()
            {
                Position = DialogPosition.TopCenter,
                FullWidth = true,
            };

            var parameters = new DialogParameters<ProductionMovementDialog>{
                { x => x.Product, stockLevel.Product },
                { x => x.OriginLocation, stockLevel.Location },
                { x => x.DestinationLocation, destinationLocation },
                { x => x.Quantity, stockLevel.Available },
                {x => x.Cancelable, true }
            };


            var dialogRef = await DialogService.ShowAsync<ProductionMovementDialog>(null, parameters, dialogOptions);

            var dialogResult = await dialogRef.Result;

            if (dialogResult == null || dialogResult.Data == null || dialogResult.Data is not decimal)
            {
                return false;
            }

            qty = (decimal)dialogResult.Data;
        }

        // Held until the method ends, so the service call, the reload and the success message all
        // run inside the busy scope.
        using var _ = LayoutService.BeginBusy();

        // Records the return of qty from the stock level to the location found in the history,
        // then reloads the run so the replenishment list is recomputed.
        await ProductionRunService.ReturnReplenishmentAsync(productionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), qty, destinationLocation.Id!.Value);

        await LoadProductionRunAsync(productionRunModel.Id!.Value);

        Snackbar.Add("Movimento de saida realizado com sucesso.",
                            Severity.Info, c => c.SnackbarVariant = Variant.Filled);

        return true;
    }

    /// <summary>
    /// Looks the scanned text up as a handling-unit label, then reads its stock levels with both
    /// flags set. Exactly one level with Available above zero is required. Example: levels with 0
    /// and 30 available leave one, and 30 is added; two positive levels produce an error and add
    /// nothing.
    /// </summary>
    protected async Task<bool> TryLoadLocalProduct(string barcodeText)
    {
        using var _ = LayoutService.BeginBusy();

        var handlingUnit = await HandlingUnitService.FindByLabelCodeAsync(barcodeText);

        if (handlingUnit == null)
        {
            await ShowCodeNotFound();
            return false;
        }

        var stockLevels = await InventoryService.GetStockLevelsAsync(new InventoryFilter()
        {
            HandlingUnitIds = new List<Guid>(1) { handlingUnit!.Id!.Value }
        }, true, true);

        var availableStockLevels = stockLevels.Where(sl => sl.Available > 0).ToList();

        if (availableStockLevels.Count == 0)
        {
            Snackbar.Add("Nenhum stock disponível neste volume " + handlingUnit.HandlingUnitIdentifier,
                            Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        if (availableStockLevels.Count > 1)
        {
            Snackbar.Add("Mais de um stock disponível neste volume: " + handlingUnit.HandlingUnitIdentifier,
                        Severity.Error, c => c.SnackbarVariant = Variant.Filled);
            return false;
        }

        var stockLevel = availableStockLevels.First();

        // The whole available quantity is added, with no quantity dialog, unlike the return path.
        await ProductionRunService.AddReplenishmentAsync(
            productionRunModel.Id!.Value, StockLevelReference.FromStockLevel(stockLevel), stockLevel.Available);

        await LoadProductionRunAsync(productionRunModel.Id!.Value);

        Snackbar.Add("Movimento de entrada realizado com sucesso.",
                            Severity.Info, c => c.SnackbarVariant = Variant.Filled);

        return true;
    }

    protected async Task<Document?> Save()
    {
        try
        {
            _ = productionRunModel;
            return null;
        }
        catch (Exception ex)
        {
            // ✅ Log no console do browser
            await JSRuntime.InvokeVoidAsync("console.error", "[Save Error] " + ex.Message + "\n" + ex.StackTrace);

            // ✅ Exibe os erros internos no popup
            StringBuilder errorMessage = new StringBuilder();
            // Walks the InnerException chain so each nested message lands on its own line; an
            // exception "A" wrapping "B" yields "A" then "B".
            while (ex != null)
            {
                errorMessage.AppendLine(ex.Message);
                ex = ex.InnerException; // Vai para o próximo erro interno
            }

            // ✅ Mostra mensagem de erro no UI
            await DialogService.ShowMessageBoxAsync("Erro", $"Erro: {errorMessage.ToString()}");

            return null;
        }
    }

    /// <summary>
    /// A success message appears only when Save returns a document; a null result returns without
    /// any message.
    /// </summary>
    protected async Task SaveCurrent()
    {
        var document = await Save();

        if (document == null)
        {
            return;
        }

        await DialogService.ShowMessageBoxAsync("Successo", "Documento Atualizado!");
    }

    /// <summary>
    /// Removing a handler that was never added is a no-op for C# events. The null-conditional calls
    /// cover registrations that were never made because initialization returned early.
    /// </summary>
    public void Dispose()
    {
        LayoutService.OnTextInputAction -= HandleTextInputAction;
        documentCreatedRegistration?.Dispose();
        documentUpdatedRegistration?.Dispose();
    }
}
