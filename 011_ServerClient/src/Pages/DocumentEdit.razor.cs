/*
 * Blazor page for editing one stock document, found by the barcode in its route, on a terminal.
 * Scans, dialog picks and stock searches become document line allocations. Saving clones the
 * model, fills locations for the operation type, validates, and calls the document service.
 * OnInitializedAsync must run first: it checks route parameters and the terminal, loads document
 * types, statuses, the pallet handling unit type and lot types in parallel, then loads the
 * document. After that it either listens for update events (view mode) or takes a 30-second lease
 * that a 15-second timer renews. Most structural changes save, reload the document by id, then
 * print labels; DisposeAsync undoes the subscriptions, stops the timer and releases the lease.
 */
using CloneExtensions;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using Microsoft.JSInterop;
using MudBlazor;
using Server.Client.Dialogs;
using Server.Client.Services;
using Shared.Client.Processors;
using Shared.Client.Services;
using Shared.Common;
using Shared.Common.Common;
using Shared.Common.Diagnostics;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System.Text;

namespace Server.Client.Pages;

[Route("/Documents/{DocTypeCode}/{Barcode}")]
public partial class DocumentEdit : ComponentBase, IAsyncDisposable
{
    /// <summary>
    /// Initialized once in OnInitializedAsync before any scan is parsed, and also handed to the
    /// allocation detail dialog as a parameter.
    /// </summary>
    [Inject]
    private BarcodeProcessor BarcodeProcessor { get; set; }

    [Inject]
    private ITerminalService TerminalService { get; set; } = null!;

    [Inject]
    private ISnackbar Snackbar { get; set; }

    [Inject]
    private ISupplierService SupplierService { get; set; } = null!;

    [Inject]
    private ISeriesService SeriesService { get; set; } = null!;

    [Inject]
    private ISequenceCounterService SequenceCounterService { get; set; }

    [Inject]
    private IProductService ProductService { get; set; } = null!;

    [Inject]
    private IPackSpecProductService PackSpecProductService { get; set; } = null!;

    [Inject]
    private IPackSpecService PackSpecService { get; set; } = null!;

    [Inject]
    private ILotTypeService LotTypeService { get; set; }

    [Inject]
    private ILotService LotService { get; set; }

    [Inject]
    private LayoutService LayoutService { get; set; } = null!;

    [Inject]
    private IInventoryService InventoryService { get; set; } = null!;

    [Inject]
    private IHandlingUnitTypeService HandlingUnitTypeService { get; set; } = null!;

    [Inject]
    private IHandlingUnitService HandlingUnitService { get; set; } = null!;

    [Inject]
    private IDocumentTypeService DocumentTypeService { get; set; } = null!;

    [Inject]
    private IDocumentStatusService DocumentStatusService { get; set; } = null!;

    /// <summary>
    /// Used for two handler registrations, document updates in view mode and supplier changes. Both
    /// are kept in fields and disposed in DisposeAsync.
    /// </summary>
    [Inject]
    private IEntityEventStore EntityEventStore { get; set; }

    /// <summary>
    /// A lease found when the document loads makes the page locked and read-only. Otherwise this
    /// page acquires, renews and finally releases its own lease through this store.
    /// </summary>
    [Inject]
    private IDocumentLeaseStore DocumentLeaseStore { get; set; } = null!;

    [Inject]
    private IDocumentService DocumentService { get; set; } = null!;

    [Inject]
    private IDialogService DialogService { get; set; } = null!;

    [Inject]
    private IDiagnosticsService DiagnosticsService { get; set; }

    [Inject]
    private ICompanyService CompanyService { get; set; } = null!;

    [Inject]
    private IJSRuntime JSRuntime { get; set; }

    [Inject]
    private NavigationManager NavigationManager { get; set; }

    [Inject]
    private ApiPrintServerService ApiPrintServerService { get; set; }

    /// <summary>
    /// Used only by ValidateHeader and ValidateLines. Both run on the cloned entity inside
    /// SaveAsync, never on the on-screen model.
    /// </summary>
    private Shared.Common.Validators.DocumentValidator _documentValidator = new Shared.Common.Validators.DocumentValidator();


    [Parameter]
    public string DocTypeCode { get; set; } = string.Empty;

    [Parameter]
    public string Barcode { get; set; } = string.Empty;

    [Parameter, SupplyParameterFromQuery]
    public bool fromRF { get; set; }

    /// <summary>
    /// Starts as an empty model so bindings have something to read before loading.
    /// LoadDocumentAsyncCore replaces it as a whole and leaves it untouched when no document is
    /// found, so a null Id afterwards means nothing was loaded.
    /// </summary>
    private DocumentModel documentModel = new DocumentModel();

    /// <summary>
    /// Invoked with true at the start of initialization and with false on both successful exits.
    /// There is no null check, so the cascading value must be supplied.
    /// </summary>
    [CascadingParameter(Name = "ChangeLoaderVisibility")]
    public Action<bool> ChangeLoaderVisibility { get; set; }

    [CascadingParameter(Name = "OnTerminalSettingsClick")]
    public required EventCallback<MouseEventArgs> OnTerminalSettingsClick { get; set; }

    [CascadingParameter(Name = "CurrentTerminal")]
    public required TerminalModel CurrentTerminal { get; set; }

    private List<EggProductionSystem> EggProductionSystems = new List<EggProductionSystem>();

    /// <summary>
    /// Filled by RefreshLotTypes. CreateLotForProduct and CreateOfflineProductionLot call First on
    /// it by code, so a missing lot type code throws there.
    /// </summary>
    private List<LotType> LotTypes = new List<LotType>();

    /// <summary>
    /// Holds the destination handling units of the loaded document. Each load replaces the list,
    /// and handling unit creation appends to it. It is passed to the allocation dialog and searched
    /// by id when printing labels after a reload.
    /// </summary>
    private List<HandlingUnit> HandlingUnits = new List<HandlingUnit>();

    private string Title
    {
        get => Barcode;
    }

    /// <summary>
    /// Yields 0 when either the model or its line collection is null.
    /// </summary>
    private int LineCount => documentModel?.DocumentLines?.Count() ?? 0;

    private bool DocIsNull => documentModel == null;

    private string DocumentTitle
    {
        get
        {
            // A saved document (Id set) shows its type description and barcode; an unsaved one is
            // titled as a creation. DocumentType is read null-conditionally, so before the types
            // load the description part is empty.
            return documentModel.Id != null ? DocumentType?.Description + " " + Barcode : "Criar " + DocumentType?.Description;
        }
    }

    private bool ShowSaveAndClose
    {
        get
        {
            // Documents of type GT finish through SaveAndTransit instead, so the close button is
            // hidden for them whatever their status.
            if (DocumentType.Code == "GT")
            {
                return false;
            }

            return documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft";
        }
    }

    private bool ShowCancelDocument
    {
        get
        {
            // Cancelling needs a stored document, which is why an Id is required besides an open
            // or draft status.
            return documentModel.Id != null && (documentModel.DocumentStatus?.Code == "open" || documentModel.DocumentStatus?.Code == "draft");
        }
    }

    private bool ShowSaveAndTransit
    {
        get
        {
            return DocumentType.Code == "GT";
        }
    }

    private bool isViewMode
    {
        get
        {
            // A lease lock or any status other than open makes the page read-only. A draft status
            // therefore counts as view mode, while a null status counts as editable.
            return documentModel.IsLocked || (documentModel.DocumentStatus != null && documentModel.DocumentStatus.Code != "open");
        }
    }

    /// <summary>
    /// The four status fields below are resolved by code in RefreshDocumentStatuses. They are
    /// passed to SaveAsync to change the status of the saved copy.
    /// </summary>
    private DocumentStatus canceledDocumentStatus;

    private DocumentStatus finishedDocumentStatus;

    private DocumentStatus openDocumentStatus;

    private DocumentStatus inTransitDocumentStatus;

    /// <summary>
    /// The line that lot-only scans and TrySetLot work on. The barcode pipeline treats its last
    /// allocation as the target for a scanned lot code.
    /// </summary>
    private DocumentLineModel selectedLine;

    /// <summary>
    /// Its Id is the handling unit type given to every handling unit this page creates. It is
    /// resolved by the pallet code during initialization.
    /// </summary>
    private HandlingUnitType _palletHandlingUnitType;

    private bool isLoading = false;

    /// <summary>
    /// The lease held by this page, or null when none is held. RenewDocumenLease renews it or
    /// reacquires it, and DisposeAsync releases it.
    /// </summary>
    Shared.Common.Entities.DocumentLease documentLease;

    private Company _company;

    private DocumentType DocumentType;

    /// <summary>
    /// The allocation dialog sets this through RegisterTextInputHandler while it is open, and it is
    /// cleared once the dialog closes. While it is set, HandleTextInputAction sends scans to the
    /// dialog instead of the page's barcode pipeline.
    /// </summary>
    private Func<string, System.Threading.Tasks.Task> _dialogTextInputHandler;

    /// <summary>
    /// When true, a Draralix scan with no matching lot creates a lot on the spot instead of
    /// failing, and LoadProductAsync does not build a placeholder lot for lot-tracked products.
    /// </summary>
    private bool _offlineMode { get; set; }

    /// <summary>
    /// Prompt shown to the operator. Internal, external and outgoing documents also accept volume
    /// scans, and a lot-tracked selected line asks for its lot instead.
    /// </summary>
    private string OperationDescription
    {
        get
        {
            if (documentModel.DocumentType == null)
            {
                return string.Empty;
            }

            var defaultDescription = "Leia Código do Produto";

            if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                defaultDescription = "Leia Código do Produto/Volume";
            }

            if (selectedLine == null)
            {
                return defaultDescription;
            }

            return selectedLine.Product.StockTrackingType.Code == "lot" ? "Leia Lote do Produto" : defaultDescription;
        }
    }

    /// <summary>
    /// Adds an allocation to an existing line in one of two ways by operation type. Internal,
    /// external and outgoing documents pick a stock level at the origin location and go through
    /// LoadProductAsync. Incoming documents open the detail dialog on a new allocation with an
    /// unsaved lot, optionally split it into packs, then save and reload.
    /// </summary>
    protected async Task HandleAddDocumentLineAllocationClick(DocumentLineModel documentLineModel)
    {
        if (documentLineModel.Product == null)
        {
            return;
        }

        if (documentModel.DocumentType.OperationType == OperationType.External || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.Outgoing)
        {
            // Returns null when the document has no origin location or the search dialog is
            // dismissed. In both cases nothing is added.
            var stockLevel = await SearchStockLevel(documentLineModel.Product.GetEntity());

            if (stockLevel == null)
            {
                return;
            }

            // The stock level's handling unit becomes the origin unit, which lets LoadProductAsync
            // reject a volume that was already read.
            await LoadProductAsync(stockLevel.Product.Id.Value, stockLevel.ProductPackaging?.Id, stockLevel.Lot, stockLevel.HandlingUnit, stockLevel.Quantity, true);
        }
        else if (documentModel.DocumentType.OperationType == OperationType.Incoming)
        {
            var newDocumentLineAllocationModel = await ShowDocumentLineAllocationDetailDialog(new DocumentLineAllocation
            {
                Product = documentLineModel.Product.GetEntity(),
                UOM = documentLineModel.UOM,
                Lot = CreateLotForProduct(documentLineModel.Product.GetEntity())
            }, documentLineModel.GetEntity());

            if (newDocumentLineAllocationModel == null)
            {
                return;
            }

            var allocationsToAdd = new List<DocumentLineAllocationModel>();

            var firstDocumentLineAllocationModel = new DocumentLineAllocationModel(newDocumentLineAllocationModel);
            allocationsToAdd.Add(firstDocumentLineAllocationModel);

            // AutoPack turns a quantity into that many single-unit allocations. For example,
            // quantity 3 sets the first to 1 and the loop adds clones for i = 1 and 2, giving
            // three allocations of 1. Each one then gets its own new handling unit.
            if (firstDocumentLineAllocationModel.SelectedUomOption.AutoPack)
            {
                var packQuantity = firstDocumentLineAllocationModel.Quantity;

                Console.WriteLine($"packQuantity: {packQuantity}");

                firstDocumentLineAllocationModel.Quantity = 1;

                // cria cópias adicionais caso tenha sido seleccionado várias packagings de uma só vez
                for (var i = 1; i < packQuantity; i++)
                {
                    // Cloned after the quantity was set to 1, so every copy also carries quantity
                    // 1.
                    var documentLineAllocation = firstDocumentLineAllocationModel.GetEntity().CloneFactory();
                    allocationsToAdd.Add(new DocumentLineAllocationModel(documentLineAllocation));
                }

                foreach (var modelToAdd in allocationsToAdd)
                {
                    // A failed creation shows its error and leaves that allocation without a
                    // destination unit, but the loop goes on with the others.
                    var createdHandlingUnit = await TryCreateHandlingUnitAsync();
                    if (createdHandlingUnit != null)
                    {
                        HandlingUnits.Add(createdHandlingUnit);
                        modelToAdd.DestinationHandlingUnit = createdHandlingUnit;
                    }
                }
            }

            // The allocations are added whether or not a handling unit could be created for them.
            foreach (var modelToAdd in allocationsToAdd)
            {
                documentLineModel.DocumentLineAllocations.Add(modelToAdd);
            }

            documentLineModel.RecalculateQuantity();

            // Persists, then reloads so documentModel and HandlingUnits reflect stored data. If
            // saving fails, the in-memory additions stay on screen unsaved.
            var documentId = await SaveAsync();

            if (!documentId.HasValue)
            {
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
    }

    /// <summary>
    /// Copies a palletized allocation into a new allocation with a fresh pallet, then saves,
    /// reloads and prints the new pallet's label. Only allocations with a destination unit and no
    /// origin unit qualify, which excludes volumes read from existing stock.
    /// </summary>
    protected async Task HandleDuplicateDocumentLineAllocationClick((DocumentLineModel, DocumentLineAllocationModel) data)
    {
        var (documentLineModel, documentLineAllocationModel) = data;

        if (documentLineAllocationModel.OriginHandlingUnit != null)
        {
            return;
        }

        if (documentLineAllocationModel.DestinationHandlingUnit == null)
        {
            return;
        }

        var clone = documentLineAllocationModel.GetEntity().CloneFactory()!;
        // The Id is cleared so the save stores the copy as a new allocation. The destination is
        // cleared until a new unit is created for it.
        clone.Id = null;
        clone.DestinationHandlingUnit = null;

        var createdHandlingUnit = await TryCreateHandlingUnitAsync(documentLineAllocationModel.DestinationHandlingUnit.PackSpec);

        if (createdHandlingUnit == null)
        {
            return;
        }

        HandlingUnits.Add(createdHandlingUnit);

        clone.DestinationHandlingUnit = createdHandlingUnit;

        documentLineModel.DocumentLineAllocations.Add(new DocumentLineAllocationModel(clone));

        documentLineModel.RecalculateQuantity();

        // The id is kept because the reload replaces HandlingUnits. The unit is then looked up
        // again by id so the stored version is the one printed.
        var huGuid = createdHandlingUnit.Id!.Value;

        var documentId = await SaveAsync();

        if (!documentId.HasValue)
        {
            return;
        }

        await LoadDocumentAsync(documentId.Value);

        var handlingUnit = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);

        if (handlingUnit != null)
        {
            await TryPrintHandlingUnit(handlingUnit);
        }
    }

    /// <summary>
    /// Replaces an allocation with the dialog's edited copy in place. Nothing is saved here; the
    /// change only persists on a later save.
    /// </summary>
    protected async Task HandleEditDocumentLineAllocationClick((DocumentLineModel, DocumentLineAllocationModel) data)
    {
        var (documentLineModel, documentLineAllocationModel) = data;

        var editedDocumentLineAllocation = await ShowDocumentLineAllocationDetailDialog(documentLineAllocationModel.GetEntity(), documentLineModel.GetEntity());


        if (editedDocumentLineAllocation == null)
        {
            return;
        }

        // If the allocation is no longer found in the line, the dialog result is dropped silently.
        var foundDocumentLineAllocationIndex = documentLineModel.DocumentLineAllocations.IndexOf(documentLineAllocationModel);

        if (foundDocumentLineAllocationIndex == -1)
        {
            return;
        }

        documentLineModel.DocumentLineAllocations[foundDocumentLineAllocationIndex] = new DocumentLineAllocationModel(editedDocumentLineAllocation);

        documentLineModel.RecalculateQuantity();

        StateHasChanged();
    }

    /// <summary>
    /// Opens the full-screen allocation editor. It returns the allocation entity the dialog closes
    /// with, or null when the dialog is cancelled or returns anything else.
    /// </summary>
    protected async Task<DocumentLineAllocation> ShowDocumentLineAllocationDetailDialog(
   DocumentLineAllocation documentLineAllocation,
    DocumentLine documentLine)
    {
        var options = new DialogOptions
        {
            FullScreen = true,
        };

        var parameters = new DialogParameters<DocumentLineAllocationDetailDialog>
        {
            { x => x.Document, documentModel.GetEntity() },
            { x => x.DocumentLine, documentLine },
            { x => x.DocumentLineAllocation, documentLineAllocation },
            { x => x.HandlingUnits, HandlingUnits },
            { x => x.BarcodeProcessor, BarcodeProcessor },
            { x => x.RegisterTextInputHandler, h => _dialogTextInputHandler = h },
        };

        var dialogResult = await (await DialogService.ShowAsync<DocumentLineAllocationDetailDialog>(null, parameters, options)).Result;

        // Cleared as soon as the dialog closes, so later scans go back to the page's own pipeline.
        _dialogTextInputHandler = null;

        if (dialogResult != null && dialogResult.Data != null)
        {
            if (dialogResult.Data is DocumentLineAllocation documentLineAllocationResult)
            {
                return documentLineAllocationResult;
            }

        }
        return null;
    }

    /// <summary>
    /// Lets the operator pick one stock level of a product at the document's origin location. The
    /// product must have an Id, and a missing origin location returns null without opening a
    /// dialog.
    /// </summary>
    private async Task<StockLevel?> SearchStockLevel(Product product)
    {
        if (documentModel.OriginLocation == null)
        {
            return null;
        }

        var options = new DialogOptions
        {
            FullScreen = true,
        };

        var parameters = new DialogParameters<StockLevelSearchDialog>
        {
            { x => x.InventoryFilter, new InventoryFilter() { ProductIds = new(1) { product.Id!.Value }, LocationIds = new(1) { documentModel.OriginLocation.Id!.Value } } },
        };

        var dialogResult = await (await DialogService.ShowAsync<StockLevelSearchDialog>(null, parameters, options)).Result;

        if (dialogResult != null && dialogResult.Data != null)
        {
            if (dialogResult.Data is StockLevel stockLevelResult)
            {
                return stockLevelResult;
            }
        }
        return null;
    }

    private void GoBack()
    {
        // Returns to the document list of the same type as given in the route.
        NavigationManager.NavigateTo($"/scan-terminal/Documents/{DocTypeCode}");
    }

    /// <summary>
    /// Runs after an allocation is deleted. The whole line is removed only when it was not ordered
    /// and has no allocations left, so ordered lines stay even when empty.
    /// </summary>
    private void HandleDocumentLineAllocationDeleted(DocumentLineModel documentLine)
    {
        if (documentLine.OrderedQuantity > 0)
        {
            return;
        }

        if (documentLine.DocumentLineAllocations?.Count > 0)
        {
            return;
        }

        documentModel.DocumentLines.Remove(documentLine);

        StateHasChanged();
    }

    /// <summary>
    /// The four guards below each show an error and leave the page before any loading starts.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (string.IsNullOrEmpty(DocTypeCode))
        {
            Snackbar.Add("Erro interno: Tipo de documento não definido", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            GoBack();
            return;
        }

        if (string.IsNullOrEmpty(Barcode))
        {
            Snackbar.Add("Erro interno: Referencia vazia", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            GoBack();
            return;
        }

        if (CurrentTerminal == null)
        {
            Snackbar.Add("Erro interno: Terminal não definido", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            GoBack();
            return;
        }

        if (CurrentTerminal.Series == null)
        {
            Snackbar.Add("Erro interno: Serie não definida", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            GoBack();
            return;
        }

        // From here on the loader stays visible until one of the two returns below.
        isLoading = true;

        ChangeLoaderVisibility.Invoke(true);

        await BarcodeProcessor.InitializeAsync();

        _company = await CompanyService.GetAsync();

        // These calls run in parallel. Each resolves required records with First, so a missing
        // code fails the await below and stops initialization.
        var tasks = new[]
        {
            RefreshDocumentTypes(),
            RefreshDocumentStatuses(),
            RefreshHandlingUnitTypes(),
            RefreshLotTypes(),
        };

        await System.Threading.Tasks.Task.WhenAll(tasks);

        // Subscribed before the document loads. Scans arriving meanwhile see the empty model,
        // whose null status counts as editable.
        LayoutService.OnTextInputAction += HandleTextInputAction;

        await LoadDocumentAsync(Barcode);

        // The document was not found. LoadDocumentAsyncCore has already shown the error and
        // navigated back, so only the loader is hidden here.
        if (documentModel.Id == null)
        {
            isLoading = false;
            ChangeLoaderVisibility.Invoke(false);
            return;
        }

        // Any existing lease marks the page locked, so it opens read-only and takes no lease of
        // its own.
        var lease = await DocumentLeaseStore.FindByDocumentIdAsync(documentModel.Id.Value);

        if (lease != null)
        {
            documentModel.IsLocked = true;
        }

        if (isViewMode)
        {
            // In view mode, every update event for this document reloads it and keeps it locked.
            // Events for other documents are ignored.
            _documentUpdatedRegistration = EntityEventStore.RegisterHandler<EntityUpdatedEvent<Document, Guid>>(evt =>
       {
           if ((documentModel?.Id != evt.EntityId))
           {
               return;
           }

           // This reload is started without being awaited, so the handler returns before the new
           // data arrives.
           LoadDocumentAsync(evt.EntityId, true);
       });
        }
        else
        {
            // document lease logic
            var acquiredLease = await DocumentLeaseStore.AcquireAsync(documentModel.Id.Value, CurrentTerminal.Id.Value, TimeSpan.FromSeconds(30));

            documentLease = acquiredLease;

            LayoutService.Connected += RenewDocumenLease;

            // The callback is static and gets the page through its state argument. It uses
            // InvokeAsync because the timer fires outside the component's synchronization context.
            _timer = new System.Threading.Timer(
             static s =>
             {
                 var self = (DocumentEdit)s;
                 self.InvokeAsync(self.RenewDocumenLease);
             },
             this,
             TimeSpan.FromSeconds(15),
             TimeSpan.FromSeconds(15));
        }

        // Registered in both modes. It refreshes the header supplier whenever its id is among the
        // changed ids, again without awaiting.
        _supplierChangedRegistration = EntityEventStore.RegisterHandler<EntitiesChangedEvent<Supplier, Guid>>(evt =>
        {
            if (documentModel?.Supplier?.Id == null)
            {
                return;
            }

            if (!evt.UpdatedIds.Contains(documentModel.Supplier.Id!.Value))
            {
                return;
            }

            RefreshSupplierAsync();
        });

        isLoading = false;

        ChangeLoaderVisibility.Invoke(false);
    }

    /// <summary>
    /// Does nothing while disconnected. Otherwise it renews the held lease, and if there is none or
    /// renewal returned null, it tries to acquire a new one for this terminal.
    /// </summary>
    private async System.Threading.Tasks.Task RenewDocumenLease()
    {
        if (!LayoutService.IsConnected)
        {
            return;
        }

        if (documentLease != null)
        {
            var tmpLease = await DocumentLeaseStore.RenewAsync(documentLease, TimeSpan.FromSeconds(30));

            documentLease = tmpLease;
        }

        if (documentLease == null)
        {
            var acquiredLease = await DocumentLeaseStore.AcquireAsync(documentModel.Id.Value, CurrentTerminal.Id.Value, TimeSpan.FromSeconds(30));

            documentLease = acquiredLease;
        }
    }

    /// <summary>
    /// Replaces the header supplier with a fresh copy that has the edit includes. A lookup that
    /// finds nothing keeps the current supplier.
    /// </summary>
    protected async System.Threading.Tasks.Task RefreshSupplierAsync()
    {
        if (documentModel?.Supplier?.Id == null)
        {
            return;
        }

        var supplier = await SupplierService.FindByIdAsync(documentModel.Supplier.Id!.Value, SupplierUtil.EditIncludes);

        if (supplier == null)
        {
            return;
        }

        documentModel.Supplier = supplier;
    }

    protected async System.Threading.Tasks.Task RefreshDocumentTypes()
    {
        var res = await DocumentTypeService.GetAllAsync();
        // Throws when no document type has the route's code. This fails the parallel load in
        // OnInitializedAsync.
        DocumentType = res.First(dt => dt.Code == DocTypeCode);
    }

    protected async System.Threading.Tasks.Task RefreshDocumentStatuses()
    {
        var res = await DocumentStatusService.GetAllAsync();
        canceledDocumentStatus = res.First(ds => ds.Code == "canceled");
        finishedDocumentStatus = res.First(ds => ds.Code == "finished");
        openDocumentStatus = res.First(ds => ds.Code == "open");
        inTransitDocumentStatus = res.First(ds => ds.Code == "in_transit");
    }

    protected async System.Threading.Tasks.Task RefreshHandlingUnitTypes()
    {
        var res = await HandlingUnitTypeService.GetAllAsync();
        // Uses the pallet code constant. The resulting type's Id is required by
        // TryCreateHandlingUnitAsync.
        _palletHandlingUnitType = res.First(hut => hut.Code == HandlingUnitType.PalletCode);
    }

    protected async System.Threading.Tasks.Task RefreshLotTypes()
    {
        LotTypes = await LotTypeService.GetAllAsync();
    }

    /// <summary>
    /// Entry point for scanned text raised by LayoutService. It ignores input in view mode and
    /// gives an open allocation dialog priority. It re-renders only when the barcode pipeline
    /// reports success.
    /// </summary>
    private async void HandleTextInputAction(string text)
    {
        if (isViewMode)
        {
            return;
        }

        if (_dialogTextInputHandler != null)
        {
            await _dialogTextInputHandler(text);
            return;
        }

        var res = await TryProcessBarcodeAsync(text);

        if (!res)
        {
            return;
        }

        StateHasChanged();
    }

    /// <summary>
    /// Removes the selected line unless it was ordered. selectedLine is left pointing at the
    /// removed line.
    /// </summary>
    protected void DeleteSelectedDocumentLine()
    {
        if (selectedLine == null)
        {
            return;
        }

        if (selectedLine.OrderedQuantity > 0)
        {
            return;
        }

        var index = documentModel.DocumentLines.IndexOf(selectedLine);

        if (index == -1)
        {
            return;
        }

        documentModel.DocumentLines.RemoveAt(index);
    }

    /// <summary>
    /// Loads by id after saves. When isLocked is true, the page is forced into view mode.
    /// </summary>
    protected async System.Threading.Tasks.Task LoadDocumentAsync(Guid id, bool isLocked = false)
    {
        await LoadDocumentAsyncCore(
            async () => await DocumentService.FindByIdAsync(id, DocumentUtil.DocumentIncludes),
            isLocked);
    }

    /// <summary>
    /// Loads by the route barcode during initialization.
    /// </summary>
    protected async System.Threading.Tasks.Task LoadDocumentAsync(string barcode, bool isLocked = false)
    {
        await LoadDocumentAsyncCore(
            async () => await DocumentService.FindByBarcodeAsync(barcode, DocumentUtil.DocumentIncludes), isLocked);
    }

    /// <summary>
    /// Shared loader behind both overloads. A missing document shows an error and navigates back
    /// without touching the current model. Otherwise it swaps in the new model and fetches the
    /// destination handling units of all its allocations into HandlingUnits.
    /// </summary>
    private async System.Threading.Tasks.Task LoadDocumentAsyncCore(Func<Task<Document?>> loadDocument, bool isLocked = false)
    {
        var document = await loadDocument();

        if (document == null)
        {
            Snackbar.Add("Erro interno: Documento não encontrado", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            GoBack();
            return;
        }

        var documentModelResult = new DocumentModel(document);

        if (isLocked)
        {
            documentModelResult.IsLocked = true;
        }

        documentModel = documentModelResult;

        // Allocations without a destination unit add no id. An empty list still replaces
        // HandlingUnits with whatever the service returns for it.
        var handlingUnitIds = documentModel.DocumentLines
    .SelectMany(dl => dl.DocumentLineAllocations)
     .Where(dla => dla.DestinationHandlingUnitId != null)
    .Select(dla => dla.DestinationHandlingUnitId!.Value)
    .ToList();


        HandlingUnits = await HandlingUnitService.GetByIdsAsync(handlingUnitIds);

        StateHasChanged();
    }

    /// <summary>
    /// Prints the document only for outgoing and external types, using the terminal's print options
    /// for this document type. Invalid options return silently; failures show a message and go to
    /// the browser console.
    /// </summary>
    private async System.Threading.Tasks.Task TryPrintDocument(Guid documentId)
    {

        using var busy = LayoutService.BeginBusy();

        if (DocumentType.OperationType == OperationType.Outgoing || DocumentType.OperationType == OperationType.External)
        {
            var printOptions = CurrentTerminal.GetDocumentPrintOptions(DocumentType.Id.Value);

            if (!printOptions.IsValid())
            {
                return;
            }

            try
            {
                var result = await ApiPrintServerService.PrintDocumentAsync(
                    printOptions.PrinterTerminalId.Value,
                    documentId,
                    printOptions.Printer!,
                    printOptions.ReportFileId,
                    printOptions.NumCopies
                );

                if (!result)
                {
                    Snackbar.Add("Ocorreu um erro ao imprimir o documento", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                }
            }
            catch (Exception ex)
            {
                Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

                await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
            }
        }
    }

    /// <summary>
    /// Prints the label of the handling unit whose identifier sorts last. Identifiers are compared
    /// as strings, not as numbers. An empty list only warns.
    /// </summary>
    private async System.Threading.Tasks.Task TryPrintLastHandlingUnit()
    {
        using var busy = LayoutService.BeginBusy();

        if (HandlingUnits.Count == 0)
        {
            Snackbar.Add("Nenhum volume paletizado para imprimir", Severity.Warning, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            return;
        }

        var lastHandlingUnit = HandlingUnits.OrderByDescending(hu => hu.HandlingUnitIdentifier).First();

        Snackbar.Add("A imprimir " + lastHandlingUnit.HandlingUnitIdentifier, Severity.Warning, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

        await TryPrintHandlingUnit(lastHandlingUnit);
    }

    /// <summary>
    /// Prints pallet labels for the document on the terminal's configured printer. Incoming
    /// documents use the PalletLabel settings and outgoing ones the ExpPalletLabel settings; other
    /// operation types print nothing. A null unit, or one without an identifier, sends null instead
    /// of a one-item identifier list.
    /// </summary>
    private async System.Threading.Tasks.Task TryPrintHandlingUnit(HandlingUnit? handlingUnit = null)
    {
        using var busy = LayoutService.BeginBusy();

        if (DocumentType.OperationType == OperationType.Incoming)
        {
            // All three settings must be present. If any is missing, nothing is printed and only a
            // console message is written.
            if (CurrentTerminal.PalletLabelPrinterTerminalId.HasValue
                && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelPrinter)
                && !string.IsNullOrWhiteSpace(CurrentTerminal.PalletLabelReport))
            {

                try
                {
                    Console.WriteLine("PalletLabelPrinter: " + CurrentTerminal.PalletLabelPrinter +
" | PalletLabelReport: " + CurrentTerminal.PalletLabelReport);
                    var result = await ApiPrintServerService.PrintPalletLabelsAsync(
                        CurrentTerminal.PalletLabelPrinterTerminalId.Value,
                        documentModel.Id.Value,
                        CurrentTerminal.PalletLabelPrinter,
                        CurrentTerminal.PalletLabelReport,
                        1,
                        handlingUnit?.HandlingUnitIdentifier == null ? null : new List<string>(1) { handlingUnit.HandlingUnitIdentifier }
                    );

                    if (!result)
                    {
                        Snackbar.Add("Ocorreu um erro ao imprimir a etiqueta", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                    }
                }
                catch (Exception ex)
                {
                    Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

                    await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
                }
            }
            else
            {
                Console.WriteLine("Terminal não tem impressora de etiquetas de palete configurada.");
            }
        }

        if (DocumentType.OperationType == OperationType.Outgoing)
        {
            if (CurrentTerminal.ExpPalletLabelPrinterTerminalId.HasValue
                && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelPrinter)
                && !string.IsNullOrWhiteSpace(CurrentTerminal.ExpPalletLabelReport))
            {

                try
                {
                    Console.WriteLine($"PalletLabelPrinter: {CurrentTerminal.ExpPalletLabelPrinter} | PalletLabelReport: {CurrentTerminal.ExpPalletLabelReport} | HandlingUnitIdentifier: {handlingUnit?.HandlingUnitIdentifier}");
                    var result = await ApiPrintServerService.PrintPalletLabelsAsync(
                        CurrentTerminal.ExpPalletLabelPrinterTerminalId.Value,
                        documentModel.Id.Value,
                        CurrentTerminal.ExpPalletLabelPrinter,
                        CurrentTerminal.ExpPalletLabelReport,
                        1,
                        handlingUnit?.HandlingUnitIdentifier == null ? null : new List<string>(1) { handlingUnit.HandlingUnitIdentifier }
                    );

                    if (!result)
                    {
                        Snackbar.Add("Ocorreu um erro ao imprimir as etiquetas", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                    }
                }
                catch (Exception ex)
                {
                    Snackbar.Add("Erro impressão: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

                    await JSRuntime.InvokeVoidAsync("console.error", $"[Print Error] {ex.Message}\n{ex.StackTrace}");
                }
            }
        }
    }

    /// <summary>
    /// Creates one pallet handling unit for this document via DocumentUtil, using the company and
    /// pallet type loaded during initialization. On failure it shows the first error and returns
    /// null.
    /// </summary>
    private async Task<HandlingUnit?> TryCreateHandlingUnitAsync(PackSpec? packSpec = null)
    {
        var result = await DocumentUtil.TryCreateHandlingUnitAsync(
            documentModel,
            _company,
            _palletHandlingUnitType.Id.Value,
            SequenceCounterService,
            HandlingUnitService);

        if (result.Ok)
        {
            return result.Value;
        }

        Snackbar.Add(result.FirstErrorMessage(), Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

        return null;
    }

    /// <summary>
    /// Gives every packable allocation without a destination unit a new handling unit, one per
    /// group. It then saves, reloads and prints a label for each new unit. If any creation fails,
    /// it stops before saving, and the units already assigned stay on the in-memory model.
    /// </summary>
    public async System.Threading.Tasks.Task PackLines()
    {
        try
        {
            // Allocations that already have a destination unit are skipped, so running this again
            // only packs what is new.
            var dlaModels = documentModel.DocumentLines
             .SelectMany(dl => dl.DocumentLineAllocations)
             .Where(dla => dla.CanBePacked && dla.DestinationHandlingUnit == null)
             .ToList();

            if (dlaModels.Count == 0)
            {
                Snackbar.Add("Não existem produtos para acondicionar", Severity.Warning, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                return;
            }

            IEnumerable<List<DocumentLineAllocationModel>> groups = [dlaModels];

            // Outgoing documents group by product, others by product and lot. For example, A with
            // lot 1, A with lot 2 and B make two groups when outgoing and three otherwise.
            if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                // Agrupa as linhas que tem o produto igual.
                groups = dlaModels
            .GroupBy(dla => dla.Product.Id)
            .Select(g => g.ToList());
            }
            else
            {
                groups = dlaModels
                .GroupBy(dla => new
                {
                    ProductId = dla.Product.Id,
                    LotId = dla.Lot?.Id
                })
                .Select(g => g.ToList());
            }

            var created = new List<Guid>();

            // Cria uma handling unit nova para cada grupo.
            foreach (var group in groups)
            {
                var handlingUnit = await TryCreateHandlingUnitAsync();

                if (handlingUnit == null)
                {
                    return;
                }

                HandlingUnits.Add(handlingUnit);

                created.Add(handlingUnit.Id.Value);

                foreach (var dlaModel in group)
                {
                    dlaModel.DestinationHandlingUnit = handlingUnit;
                }
            }

            var documentId = await SaveAsync();

            if (!documentId.HasValue)
            {
                return;
            }

            // The reload replaces HandlingUnits, so the new units are found again by their
            // remembered ids before printing.
            await LoadDocumentAsync(documentId.Value);

            foreach (var huGuid in created)
            {
                var huFromModel = HandlingUnits.FirstOrDefault(hu => hu.Id == huGuid);
                if (huFromModel != null)
                {
                    await TryPrintHandlingUnit(huFromModel);
                }
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add("Ocorreu um erro: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            await DiagnosticsService.LogAsync(LogLevel.Error, ex, ex.Message);
        }
    }

    private void HandleLineClick(DocumentLineModel documentLine)
    {
        SelectDocumentLine(documentLine);
    }

    /// <summary>
    /// Selecting the line that is already selected does not re-render.
    /// </summary>
    private void SelectDocumentLine(DocumentLineModel documentLine)
    {
        if (selectedLine == documentLine)
        {
            return;
        }

        selectedLine = documentLine;

        StateHasChanged();
    }

    /// <summary>
    /// Asks for a quantity at the top of the screen. It returns the entered decimal, or null if the
    /// dialog is cancelled or returns another type. The dialog always opens with quantity 1.
    /// </summary>
    private async Task<decimal?> ShowQuantityDialog(decimal defaultQuantity = 0)
    {
        var options = new DialogOptions
        {
            Position = DialogPosition.TopCenter
        };

        var parameters = new DialogParameters<QuantityDialog>
        {
            { x => x.Quantity, 1 },
        };

        var dialogResult = await (await DialogService.ShowAsync<QuantityDialog>(null, parameters, options)).Result;

        if (dialogResult != null && dialogResult.Data != null)
        {
            if (dialogResult.Data is decimal decimalResult)
            {
                return decimalResult;
            }
        }

        return null;
    }

    /// <summary>
    /// Creates and stores a finished-product lot on the spot, with only the best-before date
    /// required. It then reads the lot back by its new id so the caller gets the stored version.
    /// </summary>
    protected async Task<Lot> CreateOfflineProductionLot(Guid productId, DateTime? bestBeforeDate)
    {
        var lotType = LotTypes.First(lt => lt.Code == "finishedProduct");

        var lot = new Lot
        {
            LotType = lotType,
            SeriesId = documentModel.SeriesId,
            ProductId = productId,
            SupplierLotCode = string.Empty,
            EggProductionSystemRequirement = PropertyRequirement.None,
            EggProducerCodeRequirement = PropertyRequirement.None,
            LayDateRequirement = PropertyRequirement.None,
            ProductionDateRequirement = PropertyRequirement.None,
            BestBeforeDateRequirement = PropertyRequirement.Required,
            BestBeforeDate = bestBeforeDate
        };

        var lotId = await LotService.SaveAsync(lot);

        lot = await LotService.FindByIdAsync(lotId);
        return lot;
    }

    /// <summary>
    /// Builds an unsaved lot for a product in the document's series. Raw egg products use the
    /// rawegg lot type, everything else uses custom. For custom lots, the property requirements
    /// come from the product, and otherwise from the lot type.
    /// </summary>
    protected Lot CreateLotForProduct(Product product, string supplierLotCode = null)
    {
        var lotTypeCode = product.ProductType.Code == "rawegg" ? "rawegg" : "custom";

        var lotType = LotTypes.First(lt => lt.Code == lotTypeCode);
        Console.WriteLine("CreateLotForProduct - lotTypeCode: " + lotTypeCode);


        var lot = new Lot()
        {
            LotType = lotType,
            Series = documentModel.Series,
            SeriesId = documentModel.SeriesId,
            Product = product,
            EggProductionSystem = product.EggProductionSystem,
            SupplierLotCode = supplierLotCode ?? string.Empty,
            EggProductionSystemRequirement = lotType.Code == "custom" ? product.EggProductionSystemRequirement : lotType.EggProductionSystemRequirement,
            EggProducerCodeRequirement = lotType.Code == "custom" ? product.EggProducerCodeRequirement : lotType.EggProducerCodeRequirement,
            LayDateRequirement = lotType.Code == "custom" ? product.LayDateRequirement : lotType.LayDateRequirement,
            ProductionDateRequirement = lotType.Code == "custom" ? product.ProductionDateRequirement : lotType.ProductionDateRequirement,
            BestBeforeDateRequirement = lotType.Code == "custom" ? product.BestBeforeDateRequirement : lotType.BestBeforeDateRequirement,
        };

        Console.WriteLine("CreateLotForProduct - lot.BestBeforeDateRequirement: " + lot.BestBeforeDateRequirement);

        return lot;
    }

    /// <summary>
    /// Applies a scanned supplier lot code to the selected lot-tracked line, then adds a
    /// dialog-entered quantity to the allocation it picks.
    /// </summary>
    protected async Task<bool> TrySetLot(string barcodeText)
    {
        if (selectedLine == null || selectedLine.Product == null)
        {
            return false;
        }

        if (selectedLine.Product.StockTrackingType.Code != "lot")
        {
            return false;
        }

        // Picks an allocation whose lot already has this supplier code. Failing that, it takes the
        // last one if its code matches or is empty, or else adds a new zero-quantity allocation.
        // For example, with codes "A" and "" and a scan of "B", the last one is reused and takes
        // code "B".
        var relevantDocumentLineAllocation = selectedLine.DocumentLineAllocations.FirstOrDefault(dla => dla.Lot?.SupplierLotCode == barcodeText);

        if (relevantDocumentLineAllocation == null)
        {
            var lastDocumentLineAllocation = selectedLine.DocumentLineAllocations.LastOrDefault();

            if (lastDocumentLineAllocation != null)
            {
                if (lastDocumentLineAllocation.Lot?.SupplierLotCode == barcodeText || string.IsNullOrWhiteSpace(lastDocumentLineAllocation.Lot?.SupplierLotCode))
                {
                    relevantDocumentLineAllocation = lastDocumentLineAllocation;
                }
            }
        }

        if (relevantDocumentLineAllocation == null)
        {
            relevantDocumentLineAllocation = new DocumentLineAllocationModel
            {
                Product = selectedLine.Product.GetEntity(),
                Quantity = 0,
                UOM = selectedLine.UOM
            };

            selectedLine.DocumentLineAllocations.Add(relevantDocumentLineAllocation);
        }

        if (relevantDocumentLineAllocation.Lot == null)
        {
            relevantDocumentLineAllocation.Lot = CreateLotForProduct(selectedLine.Product.GetEntity(), barcodeText);
        }

        // The supplier code is overwritten only while the lot has no code of its own.
        if (string.IsNullOrWhiteSpace(relevantDocumentLineAllocation.Lot.Code))
        {
            relevantDocumentLineAllocation.Lot.SupplierLotCode = barcodeText;
        }

        // A cancelled quantity dialog adds 0, yet the method still plays the sound and returns
        // true.
        decimal lineQuantity = 0;

        var newLineQuantity = await ShowQuantityDialog(1);

        if (newLineQuantity.HasValue)
        {
            lineQuantity = newLineQuantity.Value;
        }

        await JSRuntime.InvokeVoidAsync("playAudio", "audio/ping-82822.mp3");

        relevantDocumentLineAllocation.Quantity += lineQuantity;

        selectedLine.RecalculateQuantity();

        StateHasChanged();

        return true;
    }

    protected async Task ShowCodeNotFound()
    {
        await ShowErrorWithSound("Codigo não encontrado");
    }

    protected async Task ShowErrorWithSound(string message)
    {
        Snackbar.Add(message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
        await JSRuntime.InvokeVoidAsync("playAudio", "audio/training-program-incorrect2-88735.mp3");
    }

    /// <summary>
    /// 0 means idle and 1 means a scan is being processed. It is only changed through Interlocked
    /// and Volatile in TryProcessBarcodeAsync.
    /// </summary>
    private int _isProcessingBarcode;
    private System.Threading.Timer? _timer;
    private IDisposable? _documentUpdatedRegistration;
    private IDisposable? _supplierChangedRegistration;

    /// <summary>
    /// Runs one barcode at a time. A scan that arrives while another is still processing, including
    /// while its dialogs are open, is dropped and reports false. The flag is reset in finally, so
    /// an exception cannot leave it stuck.
    /// </summary>
    private async Task<bool> TryProcessBarcodeAsync(string barcode)
    {
        // 0 -> 1 apenas se estiver a 0
        if (Interlocked.Exchange(ref _isProcessingBarcode, 1) == 1)
        {
            return false;
        }

        try
        {
            return await ProcessBarcodeAsync(barcode);
        }
        finally
        {
            Volatile.Write(ref _isProcessingBarcode, 0);
        }
    }



    /// <summary>
    /// Routes scanned text by the document's operation type. Internal, external and outgoing
    /// documents accept volumes, product codes and lot codes for the selected line. Incoming
    /// documents accept product codes, with GS1 data giving lot and quantity. It returns true when
    /// something was applied, and errors are shown and logged, returning false.
    /// </summary>
    protected async Task<bool> ProcessBarcodeAsync(string barcodeText)
    {
        try
        {
            if (documentModel.DocumentType?.OperationType == null)
            {
                Snackbar.Add("OperationType is null", Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                return false;
            }

            // The selected line's last allocation, if any. Lot-only scans change this live model
            // in place.
            var clonedDocumentLineAllocation = selectedLine?.DocumentLineAllocations?.LastOrDefault();

            // Only the incoming plain-code path below finishes and logs this trace.
            var perf = new PerfTrace("ProcessBarcodeAsync");

            if (documentModel.DocumentType.OperationType == OperationType.Internal
                || documentModel.DocumentType.OperationType == OperationType.External
                || documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                // Every non-incoming path needs an origin location, both to search stock and to
                // set on allocations.
                if (documentModel.OriginLocation == null)
                {
                    return false;
                }

                var parseResult = await BarcodeProcessor.ProcessOutgoing(barcodeText);



                if (parseResult.BarcodeType == BarcodeType.Gs1 && parseResult.Gs1Data == null)
                {
                    await ShowCodeNotFound();
                    return false;
                }

                Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");

                // A volume scan must match exactly one stock level for that unit at the origin. A
                // unit holding two products, or one not found there, is reported as not found.
                if (parseResult.BarcodeType == BarcodeType.HandlingUnit)
                {
                    var stockLevelResult = await InventoryService.GetStockLevelsAsync(new InventoryFilter
                    {
                        HandlingUnitIds = new List<Guid>(1) { parseResult.HandlingUnitId!.Value },
                        LocationIds = new List<Guid>(1) { documentModel.OriginLocation.Id!.Value }
                    });



                    if (stockLevelResult.Count == 1)
                    {
                        var stockLevel = stockLevelResult.First();

                        await LoadProductAsync(stockLevel.Product.Id!.Value,
                            stockLevel.ProductPackaging?.Id,
                            stockLevel.Lot,
                            stockLevel.HandlingUnit,
                            stockLevel.Quantity);

                        StateHasChanged();
                        return true;
                    }

                    await ShowCodeNotFound();
                    return false;
                }

                // The barcode names no product, so it can only be a lot code for the selected
                // line's last allocation. That allocation's product must be lot-tracked.
                if (parseResult.ProductId == null)
                {
                    if (clonedDocumentLineAllocation == null)
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    if (clonedDocumentLineAllocation.Product.StockTrackingType.Code != "lot")
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");

                    if (parseResult.BarcodeType == BarcodeType.Gs1)
                    {
                        Console.WriteLine("Processing GS1 for Lot. BatchOrLot: " + parseResult.Gs1Data?.BatchOrLot);

                        if (string.IsNullOrWhiteSpace(parseResult.Gs1Data?.BatchOrLot))
                        {
                            await ShowCodeNotFound();
                            return false;
                        }

                        var joinedFilter = new LotFilter
                        {
                            ProductId = clonedDocumentLineAllocation.Product.Id,
                            Code = parseResult.Gs1Data.BatchOrLot,
                        };

                        var joinedResult = await LotService.GetAllAsync(null, joinedFilter);

                        if (joinedResult.Count == 0)
                        {
                            await ShowErrorWithSound("Lote não encontrado");
                            return false;
                        }

                        var lot = joinedResult.First();

                        // The lot is set and the quantity replaced, not added. For example, a
                        // VariableCount of 12 sets quantity 12, and a missing count sets 1.
                        var scaledAmount = parseResult.Gs1Data.VariableCount ?? 1;

                        clonedDocumentLineAllocation.Lot = lot;
                        clonedDocumentLineAllocation.Quantity = scaledAmount;
                        selectedLine.RecalculateQuantity();
                        StateHasChanged();
                        return true;
                    }
                    else
                    {
                        // The whole scanned text is used as the lot code. The quantity comes from
                        // the dialog and falls back to 1 if it is cancelled.
                        var joinedFilter = new LotFilter
                        {
                            ProductId = clonedDocumentLineAllocation.Product.Id,
                            Code = barcodeText,
                        };

                        var joinedResult = await LotService.GetAllAsync(null, joinedFilter);

                        if (joinedResult.Count == 0)
                        {
                            await ShowErrorWithSound("Lote não encontrado");
                            return false;
                        }

                        var lot = joinedResult.First();

                        var lineQuantity = 1M;

                        var newLineQuantity = await ShowQuantityDialog(1);

                        if (newLineQuantity.HasValue)
                        {
                            lineQuantity = newLineQuantity.Value;
                        }


                        clonedDocumentLineAllocation.Lot = lot;
                        clonedDocumentLineAllocation.Quantity = lineQuantity;
                        selectedLine.RecalculateQuantity();

                        StateHasChanged();
                        return true;
                    }
                }
                else
                {
                    if (parseResult.BarcodeType == BarcodeType.Gs1)
                    {
                        if (parseResult.Gs1Data == null)
                        {
                            return false;
                        }

                        Lot? lot = null;

                        // A GS1 code without a batch loads the product with no lot. A batch that
                        // is not found for this product fails the scan.
                        if (!string.IsNullOrWhiteSpace(parseResult.Gs1Data.BatchOrLot))
                        {
                            var joinedFilter = new LotFilter
                            {
                                ProductId = parseResult.ProductId,
                                Code = parseResult.Gs1Data.BatchOrLot,
                            };

                            var joinedResult = await LotService.GetAllAsync(null, joinedFilter);

                            if (joinedResult.Count == 0)
                            {
                                await ShowErrorWithSound("Lote não encontrado");
                                return false;
                            }

                            lot = joinedResult.First();
                        }

                        var lineQuantity = 1M;

                        await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, lot, null, lineQuantity);

                        StateHasChanged();
                        return true;
                    }

                    if (parseResult.BarcodeType == BarcodeType.Draralix)
                    {
                        if (parseResult.DraralixBoxQrData == null)
                        {
                            return false;
                        }

                        List<Lot>? lots = null;

                        // Only a QR with a GTIN goes through lot matching by product and LotCode.
                        // Without one, it falls through to the plain product load below with no
                        // lot.
                        if (!string.IsNullOrWhiteSpace(parseResult.DraralixBoxQrData.Gtin))
                        {
                            var joinedFilter = new LotFilter
                            {
                                ProductId = parseResult.ProductId,
                                Code = parseResult.DraralixBoxQrData.LotCode,
                            };

                            var joinedResult = await LotService.GetAllAsync(null, joinedFilter);

                            lots = joinedResult;

                            if (lots.Count == 0)
                            {
                                if (_offlineMode)
                                {
                                    lots.Add(await CreateOfflineProductionLot(parseResult.ProductId.Value, parseResult.DraralixBoxQrData.BestBeforeDate));
                                }
                                else
                                {
                                    await ShowErrorWithSound("Lote não encontrado");
                                    return false;
                                }

                            }

                            // Several lots with the same code for one product are refused rather
                            // than guessed.
                            if (lots.Count > 1)
                            {
                                await ShowErrorWithSound("Mais do que um lote encontrado, contactar suporte tecnico");
                                return false;
                            }

                            var foundLot = lots.First();
                            lots = null;

                            var lineQuantity = 1M;

                            await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, foundLot, null, lineQuantity);

                            StateHasChanged();
                            return true;
                        }
                    }

                    // Plain product code: quantity 1 and no lot. LoadProductAsync and its dialog
                    // fill in the rest.
                    await LoadProductAsync(parseResult.ProductId.Value, parseResult.ProductPackagingId, null, null, 1);

                    StateHasChanged();
                    return true;
                }
            }

            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                Console.WriteLine("Processing Incoming Barcode: " + barcodeText);
                perf.Mark("Before ProcessIncoming");

                // The header supplier's id is passed along with the text, and is null when the
                // document has no supplier.
                var parseResult = await BarcodeProcessor.ProcessIncoming(barcodeText, documentModel.Supplier?.Id);

                perf.Mark("After ProcessIncoming");

                Console.WriteLine($"parseResult.BarcodeType: {parseResult.BarcodeType}");



                // Incoming scans without a product always fail. A GS1 batch is still shown as an
                // info message before the not-found error.
                if (parseResult.ProductId == null)
                {
                    if (clonedDocumentLineAllocation == null)
                    {
                        await ShowCodeNotFound();
                        return false;
                    }

                    if (parseResult.BarcodeType == BarcodeType.Gs1)
                    {
                        if (!string.IsNullOrWhiteSpace(parseResult.Gs1Data?.BatchOrLot))
                        {
                            Snackbar.Add($"{parseResult.Gs1Data.BatchOrLot}", Severity.Info, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                        }
                    }

                    await ShowCodeNotFound();
                    return false;
                }

                perf.Mark("Before LoadProductAsync");

                if (parseResult.BarcodeType == BarcodeType.Gs1)
                {
                    // Quantity comes from TradeItemCount, then VariableCount, then 1. For example,
                    // a trade item count of 6 loads 6 before UOM conversion.
                    var quantityToLoad = parseResult.Gs1Data?.TradeItemCount ?? parseResult.Gs1Data?.VariableCount ?? 1;

                    Console.WriteLine($"quantityToLoad: {quantityToLoad}");

                    var product = await ProductService.FindByIdAsync(parseResult.ProductId.Value, ProductUtil.MinimalIncludes);

                    // The GS1 batch becomes the supplier code of a new unsaved lot. It is not
                    // looked up among existing lots.
                    await LoadProductAsync(parseResult.ProductId.Value, null, CreateLotForProduct(product, parseResult.Gs1Data.BatchOrLot), null, quantityToLoad);

                    StateHasChanged();
                    return true;
                }

                await LoadProductAsync(parseResult.ProductId.Value, null, null, null, 1);

                StateHasChanged();
                perf.Mark("After LoadProductAsync");

                var perfResult = perf.Finish();

                await DiagnosticsService.LogPerfTraceAsync(perfResult);

                await JSRuntime.InvokeVoidAsync("console.log", parseResult);

                return true;
            }

            // Other operation types accept no scans.
            return false;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Exception in ProcessBarcodeAsync: {ex}");
            Console.WriteLine($"Error processing barcode: {ex.Message}\n{ex.StackTrace}");
            Snackbar.Add("Erro interno ao ler codigo barras: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            await DiagnosticsService.LogAsync(LogLevel.Error, ex, ex.Message);
            return false;
        }
    }

    /// <summary>
    /// Accepts every product; it only logs the name.
    /// </summary>
    protected bool ValidateProduct(Product product)
    {
        Console.WriteLine(product.Name);

        return true;
    }


    /// <summary>
    /// Turns a product, optional packaging, lot, origin unit and quantity into a new allocation
    /// confirmed in the detail dialog. It reuses the product's line or prepares a new one with a
    /// suitable UOM. A cancelled dialog adds nothing and does not insert the prepared line.
    /// </summary>
    protected async Task LoadProductAsync(Guid productId, Guid? productPackagingId, Lot? lot, HandlingUnit? originHandlingUnit, decimal quantity, bool confirm = true)
    {
        var selectedProduct = await ProductService.FindByIdAsync(productId, ProductUtil.MinimalIncludes);

        if (selectedProduct == null)
        {
            return;
        }

        if (!ValidateProduct(selectedProduct))
        {
            return;
        }

        Console.WriteLine($"selectedProduct.Id: {selectedProduct.Id}");
        Console.WriteLine($"selectedProduct.Name: {selectedProduct.Name}");
        Console.WriteLine($"selectedProduct.DefaultPurchaseUOMId: {selectedProduct.DefaultPurchaseUOMId}");

        var selectedProductModel = new ProductModel(selectedProduct);

        Console.WriteLine($"selectedProductModel.DefaultPurchaseUOMId: {selectedProductModel.DefaultPurchaseUOMId}");
        Console.WriteLine($"selectedProductModel.AvailableUoms.Count: {selectedProductModel.AvailableUoms.Count}");

        var documentLine = documentModel.DocumentLines.FirstOrDefault(di => di.Product?.Id != null && di.Product.Id == productId);

        var insertLine = false;

        if (documentLine == null)
        {
            Console.WriteLine("documentLine is null");

            // The extra-product prompt appears only when the document has ordered lines and
            // confirm is true; AddProduct passes false.
            var hasLines = documentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0);

            if (confirm && hasLines)
            {
                var confirmed = await DialogService.ShowMessageBoxAsync(
                    "Adicionar produto extra?",
                    $"O produto {selectedProductModel.Name} não está reservado para este documento.\n " +
                    "Tem a certeza de que o quer adicionar??",
                    "Sim", "Não");

                if (confirmed != true)
                {
                    return;
                }
            }

            documentLine = new DocumentLineModel() { Product = selectedProductModel, };

            Console.WriteLine($"documentLine.UomOptions.Count: {documentLine.UomOptions.Count}");

            UomOption? uomOption = null;

            Console.WriteLine($"uomOption.Uom.Name 1: {uomOption?.Uom?.Name}");

            // Incoming documents default to the product's purchase UOM and outgoing ones to its
            // sales UOM. The product's own UOM is the fallback.
            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                Console.WriteLine("documentLine.UomOption ids: " + string.Join(", ", documentLine.UomOptions.Select(x => x.Uom.Id.Value.ToString())));

                uomOption = documentLine.PurchaseUomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultPurchaseUOMId);

                Console.WriteLine($"uomOption.Uom.Name 2: {uomOption?.Uom?.Name}");
            }

            if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
            {
                uomOption = documentLine.SalesUomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.DefaultSalesUOMId);
            }

            // Se o produto não esta comprado ou vendido usa-se a unidade do produto.
            if (uomOption == null)
            {
                uomOption = documentLine.UomOptions.FirstOrDefault(uo => uo.Uom.Id == selectedProductModel.UOM.Id);
            }

            documentLine.SelectedUomOption = uomOption;

            insertLine = true;
        }

        if (originHandlingUnit != null)
        {
            // The same product, lot code and origin unit already allocated means the volume was
            // read before, so nothing is added.
            var hasCompatibleDocumentLineAllocation = documentLine.DocumentLineAllocations.FirstOrDefault(dla =>
        dla.ProductId == selectedProductModel.Id &&
        dla.Lot?.Code == lot?.Code &&
        dla.OriginHandlingUnit?.Id == originHandlingUnit?.Id) != null;

            if (hasCompatibleDocumentLineAllocation)
            {
                Snackbar.Add("Volume já lido", Severity.Warning, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
                return;
            }
        }

        // In online mode, lot-tracked products without a lot get an unsaved placeholder lot to
        // fill in within the dialog.
        if (!_offlineMode && selectedProductModel.StockTrackingType.Code == "lot" && lot == null)
        {
            lot = CreateLotForProduct(selectedProductModel.GetEntity());
        }

        ProductPackagingModel? productPackagingModel = null;

        if (productPackagingId != null)
        {
            // Throws when the id is not among the product's packagings, including when it has
            // none.
            productPackagingModel = (selectedProductModel.ProductPackagings ?? new()).First(pp => pp.Id == productPackagingId);
        }

        Console.WriteLine($"quantity: {quantity}");
        Console.WriteLine($"ToBaseFactor: {documentLine.SelectedUomOption.ToBaseFactor}");

        // Converts the quantity with the selected UOM's factor. For example, 24 with a factor of
        // 12 gives 2. A null selected option throws here.
        var normalizedQuantity = quantity / documentLine.SelectedUomOption.ToBaseFactor;

        Console.WriteLine($"normalizedQuantity: {normalizedQuantity}");

        if (documentLine.OrderedQuantity > 0)
        {
            // Ordered lines cap the quantity at the ordered amount. For example, 2 against an
            // ordered 1 becomes 1.
            normalizedQuantity = Math.Min(normalizedQuantity, documentLine.OrderedQuantity);

            Console.WriteLine($"normalizedQuantity2: {normalizedQuantity}");
        }

        Console.WriteLine("LoadProductAsync - lot.LotTypeId: " + lot?.LotTypeId);

        // Anything below 1 is raised to 1, including the 0 that AddProduct passes and fractions
        // such as 0.5.
        normalizedQuantity = Math.Max(normalizedQuantity, 1M);

        // The origin unit is also the destination, so a volume read from stock moves as the same
        // unit.
        var documentLineAllocationModel = new DocumentLineAllocationModel()
        {
            OriginLocation = documentModel.OriginLocation,
            Product = selectedProductModel.GetEntity(),
            Lot = lot,
            OriginHandlingUnit = originHandlingUnit,
            DestinationHandlingUnit = originHandlingUnit,
            ProductPackaging = productPackagingModel?.GetEntity(),
            Quantity = normalizedQuantity,
            UOM = documentLine.UOM,
            SelectedUomOption = documentLine.SelectedUomOption
        };

        var newDocumentLineAllocation = await ShowDocumentLineAllocationDetailDialog(documentLineAllocationModel.GetEntity(), documentLine.GetEntity());

        if (newDocumentLineAllocation == null)
        {
            return;
        }

        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel(newDocumentLineAllocation));

        documentLine.RecalculateQuantity();

        // A new line joins the document only after its first allocation is confirmed.
        if (insertLine)
        {
            documentModel.DocumentLines.Add(documentLine);
        }

        SelectDocumentLine(documentLine);
    }

    /// <summary>
    /// Builds a product search from the document's type and adds the chosen product through
    /// LoadProductAsync with quantity 0 and no extra-product prompt. Incoming documents need a
    /// supplier and offer purchasable products of its types. EX offers sellable packaged egg
    /// products with stock at the origin, and GT and MS add the stock filter at the origin.
    /// </summary>
    protected async Task AddProduct()
    {
        if (documentModel.DocumentType == null)
        {
            return;
        }

        try
        {
            List<Guid>? productTypeIds = null;
            bool showHasStockFilter = false;
            Location? stockLocation = null;
            bool? CanBePurchasedFilter = null;
            bool? CanBeSoldFilter = null;

            if (documentModel.DocumentType.OperationType == OperationType.Incoming)
            {
                if (documentModel.Supplier == null)
                {
                    return;
                }

                productTypeIds = documentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId != null).Select(spt => spt.ProductTypeId!.Value).ToList();
                CanBePurchasedFilter = true;
            }

            // These code checks run after the operation type check, so for EX they override any
            // product types set above.
            if (documentModel.DocumentType.Code == "EX")
            {
                productTypeIds = new(1) { ProductType.PackagedEggId };
                showHasStockFilter = true;
                stockLocation = documentModel.OriginLocation;
                CanBeSoldFilter = true;
            }

            if (documentModel.DocumentType.Code == "GT" || documentModel.DocumentType.Code == "MS")
            {
                showHasStockFilter = true;
                stockLocation = documentModel.OriginLocation;
            }

            // Products already on a line are left out of the search, so a product gets at most one
            // line this way.
            var excludedProductIds = documentModel.DocumentLines.Where(dl => dl.Product != null).Select(dl => dl.Product!.Id!.Value).Distinct().ToList();

            var filter = new ProductFilter() { ExcludedIds = excludedProductIds, ProductTypeIds = productTypeIds, CanBePurchased = CanBePurchasedFilter, CanBeSold = CanBeSoldFilter };

            var parameters = new DialogParameters<ProductSearchDialog>
            {
                { x => x.ProductFilter, filter },
                { x => x.ShowHasStockFilter, showHasStockFilter },
                { x => x.StockLocation, stockLocation },
            };

            var options = new DialogOptions
            {
                FullScreen = true,
            };

            var dialogResult = await (await DialogService.ShowAsync<ProductSearchDialog>(null, parameters, options)).Result;

            if (dialogResult != null && dialogResult.Data != null)
            {
                if (dialogResult.Data is Product product)
                {
                    await LoadProductAsync(product.Id!.Value, null, null, null, 0, false);
                }
            }
        }
        catch (Exception ex)
        {
            Snackbar.Add("Ocorreu um erro: " + ex.Message, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            await DiagnosticsService.LogAsync(LogLevel.Error, ex, ex.Message);
        }
    }

    /// <summary>
    /// Shows the validator's reason as an error and returns false when the header is invalid.
    /// </summary>
    protected bool ValidateHeader(Document document)
    {
        var res = _documentValidator.ValidateHeader(document);

        if (!res.IsValid)
        {
            Snackbar.Add(res.Reason, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            return false;
        }

        return true;
    }

    /// <summary>
    /// Same as ValidateHeader, but for the lines; it runs after locations and lot series are filled
    /// in.
    /// </summary>
    protected bool ValidateLines(Document document)
    {
        var res = _documentValidator.ValidateLines(document);

        if (!res.IsValid)
        {
            Snackbar.Add(res.Reason, Severity.Error, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
            return false;
        }

        return true;
    }

    /// <summary>
    /// Saves a clone of the model, optionally with a new status. Screen state stays untouched, so a
    /// failed save leaves the page as it was. It returns the stored document's id, or null on
    /// validation failure or error; errors show the whole exception chain in a message box.
    /// </summary>
    protected async Task<Guid?> SaveAsync(DocumentStatus? newDocumentStatus = null)
    {
        try
        {
            using var busy = LayoutService.BeginBusy();

            if (documentModel == null)
            {
                return null;
            }

            var document = documentModel.GetEntity().CloneFactory();

            if (newDocumentStatus != null)
            {
                document.DocumentStatus = newDocumentStatus;
                document.DocumentStatusId = newDocumentStatus.Id;
            }

            document.DocumentLines = document.DocumentLines ?? new List<DocumentLine>();

            // Item and Text lines are kept, and so is any line with a product. Other line types
            // without a product are dropped from the saved copy.
            document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Item || dl.DocumentLineType == DocumentLineType.Text || dl.Product != null).ToList();


            // EX documents get today's date as shipment date on every save.
            if (document.DocumentType.Code == "EX")
            {
                document.ShipmentDate = DateTime.Today;
            }

            if (!ValidateHeader(document))
            {
                return null;
            }

            foreach (var documentLine in document.DocumentLines)
            {
                foreach (var documentLineAllocation in documentLine.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                {
                    // Internal and external allocations take both locations from the header,
                    // incoming ones only the destination, and outgoing ones only the origin.
                    if (documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
                    {
                        documentLineAllocation.OriginLocation = documentModel.OriginLocation;
                    }

                    if (documentModel.DocumentType.OperationType == OperationType.Incoming || documentModel.DocumentType.OperationType == OperationType.Internal || documentModel.DocumentType.OperationType == OperationType.External)
                    {
                        documentLineAllocation.DestinationLocation = documentModel.DestinationLocation;
                    }

                    if (documentModel.DocumentType.OperationType == OperationType.Outgoing)
                    {
                        documentLineAllocation.OriginLocation = documentModel.OriginLocation;
                    }

                    // Lots that have no series inherit the document's series.
                    if (documentLineAllocation.Lot != null && documentLineAllocation.Lot.Series == null)
                    {
                        documentLineAllocation.Lot.Series = document.Series;
                    }
                }
            }


            if (!ValidateLines(document))
            {
                return null;
            }

            var documentId = await DocumentService.SaveDocumentAsync(document);

            return documentId;
        }
        catch (Exception ex)
        {
            await JSRuntime.InvokeVoidAsync("console.error", $"[Save Error] {ex.Message}\n{ex.StackTrace}");

            // Flattens the exception and all inner exceptions into one message per line.
            var sb = new StringBuilder();

            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            await DialogService.ShowMessageBoxAsync("Erro", "Erro: " + sb, "OK");
            return null;
        }
    }

    /// <summary>
    /// Saves without changing status, reloads so the view reflects stored data, and confirms.
    /// </summary>
    protected async System.Threading.Tasks.Task SaveCurrent()
    {
        var documentId = await SaveAsync();

        if (!documentId.HasValue)
        {
            return;
        }

        await LoadDocumentAsync(documentId.Value);

        Snackbar.Add("Documento Atualizado!", Severity.Success, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });
    }

    /// <summary>
    /// Saves with the finished status, prints outgoing documents and leaves the page. Any line
    /// whose quantity is below its ordered quantity needs confirmation first; for example, 8 of 10
    /// prompts, while unordered lines always pass. Nothing is reloaded, since the page navigates
    /// away.
    /// </summary>
    protected async System.Threading.Tasks.Task SaveAndClose()
    {
        if (documentModel == null)
        {
            return;
        }

        var isFulFilled = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);

        if (!isFulFilled)
        {
            var result = await DialogService.ShowMessageBoxAsync("Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");
            if (result != true)
            {
                return;
            }
        }

        var documentId = await SaveAsync(finishedDocumentStatus);

        if (!documentId.HasValue)
        {
            return;
        }

        if (DocumentType.OperationType == OperationType.Outgoing)
        {
            await TryPrintDocument(documentId.Value);
        }

        Snackbar.Add("Documento Finalizado!", Severity.Success, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

        GoBack();
    }

    /// <summary>
    /// Saves with the canceled status after confirmation. Because SaveAsync validates, a document
    /// that fails validation cannot be cancelled either.
    /// </summary>
    protected async Task CancelDocument()
    {
        if (documentModel == null)
        {
            return;
        }

        var result = await DialogService.ShowMessageBoxAsync("Cancelar Documento", "Tem a certeza que quer cancelar o documento?", "Sim", "Não");
        if (result != true)
        {
            return;
        }

        var documentId = await SaveAsync(canceledDocumentStatus);

        if (!documentId.HasValue)
        {
            return;
        }

        Snackbar.Add("Documento Cancelado!", Severity.Success, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

        GoBack();
    }

    /// <summary>
    /// Same flow as SaveAndClose, but with the in_transit status. Only external documents are
    /// printed.
    /// </summary>
    protected async Task SaveAndTransit()
    {
        if (documentModel == null)
        {
            return;
        }

        var isFulFilled = documentModel.DocumentLines.All(line => line.Quantity >= line.OrderedQuantity);

        if (!isFulFilled)
        {
            var result = await DialogService.ShowMessageBoxAsync("Atenção!", "O documento não foi totalmente satisfeito!\nTem a certeza que quer fechar o documento?", "Sim", "Não");
            if (result != true)
            {
                return;
            }
        }

        var documentId = await SaveAsync(inTransitDocumentStatus);

        if (!documentId.HasValue)
        {
            return;
        }

        if (DocumentType.OperationType == OperationType.External)
        {
            await TryPrintDocument(documentId.Value);
        }

        Snackbar.Add("Documento em Transito!", Severity.Success, options => { options.SnackbarVariant = MudBlazor.Variant.Filled; });

        GoBack();
    }

    /// <summary>
    /// Unsubscribes from LayoutService and the event store and stops the timer. The lease is
    /// released last, after the timer and the Connected handler are gone, so no new renewal starts
    /// after the release.
    /// </summary>
    public async ValueTask DisposeAsync()
    {
        LayoutService.OnTextInputAction -= HandleTextInputAction;

        LayoutService.Connected -= RenewDocumenLease;

        _documentUpdatedRegistration?.Dispose();
        _supplierChangedRegistration?.Dispose();

        // The timer is disposed asynchronously when it supports it, and synchronously otherwise. A
        // page that never took a lease has no timer, and the null-conditional call covers that.
        if (_timer is IAsyncDisposable asyncTimer)
        {
            await asyncTimer.DisposeAsync();
        }
        else
        {
            _timer?.Dispose();
        }

        if (documentLease != null)
        {
            await DocumentLeaseStore.ReleaseAsync(documentLease);
        }
    }
}
