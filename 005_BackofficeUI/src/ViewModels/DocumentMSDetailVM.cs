/*
 * Drives a detail window for documents of the type coded "MS". The constructor resolves services
 * from the static ServiceLocator, sets up grouped views over the origin and destination location
 * lists, and starts InitializeAsync without awaiting it. InitializeAsync loads the lookup data,
 * then either prepares a blank document or loads an existing one. The user edits DocumentModel and
 * its line models. Save clones the model into an entity, filters and validates it, sends it to the
 * document service and reloads it by the returned id. The status mapping for the current status
 * sets IsClosed and AllowEdit, while status codes decide which commands are enabled and which
 * buttons are visible.
 */
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Common;
using Shared.Common.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using Shared.Client.Wpf.BackofficeWindows;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Text;

namespace Backoffice.UI.ViewModels;

public partial class DocumentMSDetailVM : ObservableObject
{
    #region Window

    /// <summary>
    /// Raised by Cancel and by a failed initialization; if no handler is attached, nothing happens.
    /// </summary>
    public event Action? RequestClose;
    /// <summary>
    /// Every dialog this view model opens uses this as its Owner; when it is null, the dialogs open
    /// with no owner.
    /// </summary>
    public Window? Window { get; set; }

    #endregion

    #region Constructors

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentMSDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IVehicleService _vehicleService;

    /// <summary>
    /// Because services come from the static ServiceLocator, the only argument is an optional
    /// document id; null prepares a new document instead of loading one.
    /// </summary>
    public DocumentMSDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentMSDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();

        // The views must exist before InitializeAsync runs, because both location refresh methods
        // call Refresh on them. Each list is grouped by the location's Parent, so locations appear
        // under their parent.
        OriginLocationsView = CollectionViewSource.GetDefaultView(OriginLocations);
        OriginLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));
        DestinationLocationsView = CollectionViewSource.GetDefaultView(DestinationLocations);
        DestinationLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));

        // The constructor returns before any data is loaded. InitializeAsync catches its own
        // exceptions, then logs them, shows them and raises RequestClose.
        _ = InitializeAsync(documentId);
    }

    #endregion

    #region Properties

    /// <summary>
    /// Used only by Validate, to check the entity that Save builds before it is sent to the
    /// service.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();

    /// <summary>
    /// Replacing the model re-raises IsEditMode and DocumentTitle and re-queries CanExecute for the
    /// listed commands. OnDocumentModelChanged moves the PropertyChanged subscription and disposes
    /// the old model.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    private DocumentModel _documentModel = new DocumentModel();

    /// <summary>
    /// Handling units referenced by line allocations. LoadDocumentAsync fills them from allocation
    /// destination ids, PackLines adds new pallets without an Id, and LineDetails merges in units
    /// added inside the line dialog.
    /// </summary>
    [ObservableProperty] private ObservableCollection<HandlingUnit> _handlingUnits = new ObservableCollection<HandlingUnit>();
    /// <summary>
    /// Statuses allowed for the document type, ordered by mapping SortOrder. SaveAndFinish and
    /// CancelDocument look up their target status here by code, and LoadDocumentAsync adds the
    /// loaded document's status if it is missing.
    /// </summary>
    [ObservableProperty] private ObservableCollection<DocumentStatus> _documentStatuses = new ObservableCollection<DocumentStatus>();
    /// <summary>
    /// Get-only, so the collection instance never changes and the view built over it in the
    /// constructor stays valid; refreshes use Clear and Add.
    /// </summary>
    public ObservableCollection<Location> OriginLocations { get; } = new ObservableCollection<Location>();
    public ObservableCollection<Location> DestinationLocations { get; } = new ObservableCollection<Location>();
    public ICollectionView OriginLocationsView { get; init; }
    public ICollectionView DestinationLocationsView { get; init; }
    /// <summary>
    /// Because a List raises no change notices, RefreshSeries assigns a new list so that the
    /// generated setter notifies the view.
    /// </summary>
    [ObservableProperty] private List<Series> _series = new List<Series>();

    private readonly ObservableCollection<Document> SourceDocuments = new ObservableCollection<Document>();
    /// <summary>
    /// All document type/status mappings, loaded once in RefreshData. They are searched by type and
    /// status id to find the initial status and to set IsClosed and AllowEdit; the lookups use
    /// First, so a missing mapping throws InvalidOperationException.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new List<DocumentTypeDocumentStatusMapping>();

    /// <summary>
    /// Lookups filled by RefreshData: the type coded "MS", the pallet handling-unit type, and the
    /// session terminal with its series and building. The building is the terminal's location, or
    /// that location's parent when it has one.
    /// </summary>
    private DocumentType? _msDocumentType;
    private HandlingUnitType? _palletHandlingUnitType;
    private Terminal? _terminal;
    private Location? _terminalBuilding;
    private Series? _terminalSeries;

    /// <summary>
    /// Current grid line. The reference and remove handlers return at once when it is null;
    /// changing it re-queries RemoveLine and PackLines.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    private DocumentLineModel? _selectedLine;
    /// <summary>
    /// The origin can change only while no line has allocations. The property has no backing field,
    /// so LoadProduct and RemoveLine raise its change notice by hand.
    /// </summary>
    public bool CanChangeOriginLocation => !DocumentModel.DocumentLines.Any(dl => dl.HasAllocations);
    /// <summary>
    /// Set from the IsFinal flag of the current status mapping. Return opens its dialog only when
    /// this is true, and LineDetails passes it to the line dialog.
    /// </summary>
    [ObservableProperty] private bool _isClosed;
    /// <summary>
    /// Example: with no Id and a type description "X", the title is "Criar X". After saving it
    /// becomes the description, a space and the barcode. A null type gives an empty description
    /// inside the text.
    /// </summary>
    public string? DocumentTitle => DocumentModel.Id == null 
        ? $"Criar {_msDocumentType?.Description}" 
        : $"{_msDocumentType?.Description} {DocumentModel.Barcode}";
    /// <summary>
    /// Mirrors the AllowEdit flag of the current status mapping; it is set together with IsClosed
    /// whenever a document is created, duplicated or loaded.
    /// </summary>
    [ObservableProperty] private bool _allowEdit;

    [ObservableProperty]
    private string? _confirmButtonBackground;

    /// <summary>
    /// True only for a saved document whose status code is "open" or "draft". CanCancelDocument
    /// also accepts "confirmed" and does not check Id. Not raised automatically;
    /// RefreshVisibilities raises it.
    /// </summary>
    public bool IsCancelDocumentButtonVisible
    {
        get
        {
            if (DocumentModel.Id == null) return false;
            if (DocumentModel.DocumentStatus?.Code == "open") return true;
            if (DocumentModel.DocumentStatus?.Code == "draft") return true;
            return false;
        }
    }

    /// <summary>
    /// Hidden for the codes closed, canceled, quality_control and finished. A null status or any
    /// other code shows the button.
    /// </summary>
    public bool IsFinishButtonVisible
    {
        get
        {
            if (DocumentModel.DocumentStatus?.Code == "closed") return false;
            if (DocumentModel.DocumentStatus?.Code == "canceled") return false;
            if (DocumentModel.DocumentStatus?.Code == "quality_control") return false;
            if (DocumentModel.DocumentStatus?.Code == "finished") return false;
            return true;
        }
    }

    #endregion

    #region Commands

    /// <summary>
    /// The print dialog needs the document id, so only saved documents can be printed. The Id check
    /// repeats CanPrintDocument, so a direct call on an unsaved document does nothing.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        if (DocumentModel.Id is null) return;

        var printDialog = new DocumentPrintDialog((Guid)DocumentModel.Id)
        {
            Owner = Window,
        };
        printDialog.ShowDialog();
    }

    private bool CanPrintDocument()
    {
        if (DocumentModel.Id is null) return false;

        return true;
    }

    #endregion

    #region DocumentModel Commands

    /// <summary>
    /// Opens the product search only when the line's reference is empty and an origin is set; a
    /// chosen product goes through LoadProduct. If a reference is already typed, the double-click
    /// does nothing.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (SelectedLine is null) return;
        if (DocumentModel.OriginLocation is null) return;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var productSearchWindow = new ProductSearchWindow(null, null, null)
            {
                Owner = Window
            };
            if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result == null) return;

            await LoadProduct(SelectedLine, productSearchWindow.Result.Id!.Value);
        }
    }


    /// <summary>
    /// Returns true when the line ends up with a product. An empty reference opens the search
    /// dialog, and any other reference is looked up. False covers no line, no origin, a cancelled
    /// search or an unknown reference; in each of these cases the line is unchanged.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedLine is null) return false;
        if (DocumentModel.OriginLocation is null) return false;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var productSearchWindow = new ProductSearchWindow(null, null, null)
            {
                Owner = Window
            };
            if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result == null) return false;

            await LoadProduct(SelectedLine, productSearchWindow.Result.Id!.Value);
            return true;
        }

        // The reference still matches the current product, so LoadProduct is skipped and the
        // line's allocations are kept rather than cleared.
        if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
        {
            return true;
        }

        // This lookup only supplies the id; LoadProduct fetches the product again with its own
        // wider include list.
        var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference, [nameof(Product.UOM)]);
        if (product is null) return false;

        await LoadProduct(SelectedLine, product.Id!.Value);

        return true;
    }

    /// <summary>
    /// Reloads the product with the includes the line model uses and throws if it is not found. It
    /// then selects the first unit option and clears the line's allocations, so no allocation from
    /// the previous product remains.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] productIncludes = [nameof(Product.EggProductionSystem), nameof(Product.UOM), nameof(Product.ProductType), nameof(Product.StockTrackingType)];
        var product = (await _productService.FindByIdAsync(productId, productIncludes))
            ?? throw new Exception("Produto não encontrado");

        documentLine.Product = new ProductModel(product);
        documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault();
        documentLine.DocumentLineAllocations.Clear();

        // Clearing allocations may leave no allocated line, which makes the origin changeable
        // again.
        OnPropertyChanged(nameof(CanChangeOriginLocation));
    }

    [RelayCommand]
    private void QuantityLostFocus()
    {
        if (SelectedLine is null) return;
        if (SelectedLine.Quantity == 0) return;
        if (SelectedLine.DocumentLineAllocations.Count == 0) return;
    }


    /// <summary>
    /// Edits a line in DocumentLineDetailDialog using a cloned entity and a new list of handling
    /// units, so cancelling leaves the model untouched. On OK, units added to that list are merged
    /// into HandlingUnits, and a new model built from the result replaces the line at the same
    /// index.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel? selectedLineModel)
    {
        if (selectedLineModel is null) return;

        // Create clone entity
        var documentLine = selectedLineModel.GetEntity().GetClone();

        // Create clone of HandlingUnits for editing 
        var handlingUnits = HandlingUnits.ToList();

        var dlg = new DocumentLineDetailDialog(IsClosed, DocumentModel, documentLine, handlingUnits)
        {
            Owner = Window,
        };
        if (dlg.ShowDialog() != true || dlg.Result == null) return;

        // The index is looked up after the dialog closes; if the line is no longer in the
        // collection, the result is dropped.
        var currentIndex = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
        if (currentIndex < 0) return;

        // Only units not already present are added, so units the dialog left unchanged are not
        // duplicated.
        foreach (var handlingUnit in handlingUnits)
        {
            if (!HandlingUnits.Contains(handlingUnit))
                HandlingUnits.Add(handlingUnit);
        }

        var newDocumentLine = new DocumentLineModel(dlg.Result);
        // The quantity is recomputed from the returned entity before the new model enters the
        // collection.
        newDocumentLine.RecalculateQuantity();

        // Removing and then inserting at the same index keeps the line order, and the collection
        // raises change notices that update the bound row.
        DocumentModel.DocumentLines.RemoveAt(currentIndex);
        DocumentModel.DocumentLines.Insert(currentIndex, newDocumentLine);
    }

    /// <summary>
    /// Called when editing moves past the last line; it always appends an empty line and reports
    /// true.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await AddLine();
        return true;
    }


    [RelayCommand]
    public async Task AddLine()
    {
        // Crea new Model for new Line
        var newDocumentLineModel = new DocumentLineModel();

        // Add new Line to list so view creates a new line in previous
        DocumentModel.DocumentLines.Add(newDocumentLineModel);

        // Sets its the SelectedLine
        SelectedLine = newDocumentLineModel;

        // The method never waits on anything; the awaited task is already complete.
        await Task.CompletedTask;
    }

    /// <summary>
    /// Moves every allocation that has no destination handling unit onto one new pallet. The
    /// counter continues from the highest counter among units with no Id. Example: with PAL0001 and
    /// PAL0002 unsaved, nextCounter is 3 and the identifier is PAL0003; with none it is 1. Units
    /// that have an Id are not counted.
    /// </summary>
    [RelayCommand]
    public void PackLines()
    {
        var allocations = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnit == null)
            .ToList();

        if (allocations.Count == 0)
        {
            _messageDialogService.ShowError("Não existem items para paletizar", "Erro Validação");
            return;
        }

        // Casting to int? makes Max return null on an empty sequence instead of throwing, so ?? 0
        // applies.
        int nextCounter = (HandlingUnits
            .Where(hu => hu.Id == null)
            .Select(hu => (int?)hu.Counter)
            .Max() ?? 0) + 1;

        // CreateNewHandlingUnit
        var handlingUnit = new HandlingUnit
        {
            HandlingUnitTypeId = _palletHandlingUnitType!.Id,
            Counter = nextCounter,
            HandlingUnitIdentifier = $"PAL{nextCounter:D4}",
        };

        HandlingUnits.Add(handlingUnit);

        foreach (var allocation in allocations)
        {
            allocation.DestinationHandlingUnit = handlingUnit;
        }
    }
    /// <summary>
    /// Uses the same filter as PackLines: true while at least one allocation has no destination
    /// unit.
    /// </summary>
    public bool CanPackLines()
    {
        var allocations = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations)
            .Where(dla => dla.DestinationHandlingUnit == null)
            .ToList();
        if (allocations.Count == 0) return false;
        return true;
    }


    /// <summary>
    /// Raises CanChangeOriginLocation because the removed line may have held the only allocations.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (SelectedLine is null) return;
        DocumentModel.DocumentLines.Remove(SelectedLine);
        OnPropertyChanged(nameof(CanChangeOriginLocation));
    }

    private bool CanRemoveLine()
    {
        return SelectedLine is not null;
    }


    [RelayCommand]
    public static async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// Raises RequestClose without checking for unsaved changes.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }


    /// <summary>
    /// Shows the validator's reason in an error dialog and returns false, so Save stops before
    /// calling the service.
    /// </summary>
    protected bool Validate(Document document)
    {
        var validationResult = _documentValidator.Validate(document);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason!, "Erro Validação");
            return false;
        }
        return true;
    }

    /// <summary>
    /// Without a status argument, Save needs pending changes. With a status, as from SaveAndFinish
    /// or CancelDocument, it runs even on an unchanged model. It then copies header locations,
    /// confirms partly filled lines, clones, applies the status, drops lines without content,
    /// validates, saves and reloads.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task<bool> Save(DocumentStatus? newDocumentStatus = null)
    {
        if (newDocumentStatus is null && !CanSave()) return false;

        // Update allocations before save
        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            foreach (var allocation in documentLine.DocumentLineAllocations)
            {
                allocation.OriginLocation = DocumentModel.OriginLocation;
                allocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        // Uses the target status if one is given, otherwise the current one. Example: ordered 10
        // with 6 allocated counts as partly filled; a line with ordered 0 never does.
        if ((newDocumentStatus ?? DocumentModel.DocumentStatus)?.Code == "finished")
        {
            var isdocumentLinePartFilled = DocumentModel.DocumentLines
                .Any(dl => dl.OrderedQuantity > 0 && dl.GetAllocatedQuantity() < dl.OrderedQuantity);
            if (isdocumentLinePartFilled)
            {
                var res = _messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?",
                    "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
                if (res == MessageDialogResult.Cancel) return false;
            }
        }

        // The status change and line filtering below are applied to this copy, so a failed save
        // leaves the bound model with its old status and lines.
        var document = DocumentModel.GetEntity().GetClone();
        if (newDocumentStatus is not null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }
        // Keeps comment-only and text lines and any line with a product; a line left without a
        // product is not sent.
        document.DocumentLines = document.DocumentLines
            .Where(dl => dl.DocumentLineType == DocumentLineType.CommentOnly
                || dl.DocumentLineType == DocumentLineType.Text
                || dl.Product is not null).ToList();

        if (!Validate(document)) return false;

        var isInserting = document.Id == null;
        var message = isInserting ? "Registo Criado!" : "Registo Atualizado!";
        try
        {
            // Reloading by the returned id replaces DocumentModel with the stored document, which
            // gives a newly created document its id.
            var documentId = await _documentService.SaveDocumentAsync(document);
            await LoadDocumentAsync(documentId);

            _toastManager.Show(message, "Successo", "WindowArea");
            return true;
        }
        catch (Exception ex)
        {
            // Joins the messages of the exception and each inner exception, one per line, starting
            // with the outermost.
            var sbMessage = new StringBuilder();
            while (ex is not null)
            {
                sbMessage.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sbMessage, "Erro");
            return false;
        }
    }

    /// <summary>
    /// DocumentModel_PropertyChanged re-queries this whenever the model's IsChanged flag changes.
    /// </summary>
    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    [RelayCommand]
    public async Task SaveAndFinish()
    {
        // First throws if no status coded "finished" is in DocumentStatuses.
        var newDocumentStatus = DocumentStatuses
            .First(ds => ds.Code == "finished");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// After a Yes answer, saves the current edits together with the status coded "canceled", so
    /// pending changes are stored as well.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        var res = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.",
            "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (res != MessageDialogResult.Yes) return;

        var newDocumentStatus = DocumentStatuses
            .First(ds => ds.Code == "canceled");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// Allowed only for status codes draft, open or confirmed; a null status disables it.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus is null) return false;
        var statusesForCancel = new List<string>() {
            "draft",
            "open",
            "confirmed",
        };
        if (!statusesForCancel.Contains(DocumentModel.DocumentStatus.Code)) return false;
        return true;
    }

    #endregion

    #region Navigation

    /// <summary>
    /// Replaces the current model with a blank document without asking about unsaved changes.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewDocument();
    }

    private bool CanDuplicate() => DocumentModel.Id != null;

    public bool IsEditMode => DocumentModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateDocument();
    }

    /// <summary>
    /// Nothing is removed here. After a Yes answer, the service sets the stored status to
    /// "canceled" and the document is reloaded. Unlike CancelDocument, edits not yet saved in the
    /// model are not sent.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (DocumentModel.Id is null) return;

        var res = _messageDialogService.Show($"Tem a certeza que quer cancelar este documento?",
            "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (res != MessageDialogResult.Yes) return;

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento",
                MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Disabled for unsaved documents and for documents already canceled.
    /// </summary>
    protected bool CanDelete()
    {
        if (DocumentModel.Id == null) return false;
        if (DocumentModel.DocumentStatus?.Code == "canceled") return false;
        return true;
    }

    /// <summary>
    /// Navigation stays within the "MS" type and the current series. A result equal to the shown
    /// document is not reloaded.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_msDocumentType is null || DocumentModel.Series is null) return;

        var document = await _documentService.GetFirstAsync(_msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);

        if (document is not null && document.Id != DocumentModel.Id)
            await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Needs a saved document to use as the anchor; a null result leaves the view unchanged.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (DocumentModel.Id is null) return;
        if (_msDocumentType is null || DocumentModel.Series is null) return;

        var document = await _documentService.GetNextAsync(
            _msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);

        if (document is not null && document.Id != DocumentModel.Id)
            await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Mirrors Next in the other direction, using the shown document as the anchor.
    /// </summary>
    [RelayCommand]
    private async Task Previous()
    {
        if (DocumentModel.Id is null) return;
        if (_msDocumentType is null || DocumentModel.Series is null) return;

        var document = await _documentService.GetPreviousAsync(
            _msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);

        if (document is not null && document.Id != DocumentModel.Id)
            await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Like First; it needs no saved anchor and only reloads when the result differs from the shown
    /// document.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        if (_msDocumentType is null || DocumentModel.Series is null) return;

        var document = await _documentService.GetLastAsync(
            _msDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);

        if (document is not null && document.Id != DocumentModel.Id)
            await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Opens DocumentRMReturnDialog only for closed documents, passing the model's entity; the
    /// dialog's result is not read here.
    /// </summary>
    [RelayCommand]
    private async Task Return()
    {
        if (_msDocumentType is null || DocumentModel.Series is null) return;
        if (!IsClosed) return;

        var window = new DocumentRMReturnDialog(DocumentModel.GetEntity())
        {
            Owner = Window,
        };
        window.ShowDialog();

        await Task.CompletedTask;
    }

    #endregion

    /// <summary>
    /// Lookup data must load first, because PrepareNewDocument and LoadDocumentAsync read the type,
    /// mappings, statuses and series it fills. Any failure is logged and shown, and the window is
    /// closed through RequestClose.
    /// </summary>
    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (documentId == null)
            {
                PrepareNewDocument();
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"{nameof(DocumentRMDetailVM)}.{nameof(InitializeAsync)}");

            _messageDialogService.Show(ex.Message, "Erro interno",
                MessageDialogButton.OK, MessageDialogIcon.None);
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters: RefreshDocumentStatuses needs the document type, and PrepareNewDocument later
    /// needs the terminal series. Series and both location lists then load in parallel, so the
    /// destination refresh reads whatever origin the model holds at that moment. First throws if
    /// the "MS" type or the pallet type is missing.
    /// </summary>
    protected async Task RefreshData()
    {
        var documentTypes = await _documentTypeService.GetAllAsync(null, null, null);
        _msDocumentType = documentTypes.First(t => t.Code == "MS");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        await Task.WhenAll(
            RefreshSeries(),
            RefreshDestinationLocations(),
            RefreshOriginLocations()
            );
    }

    /// <summary>
    /// Fills DocumentStatuses on the UI thread, in SortOrder, skipping mappings whose status was
    /// not loaded. Clear and Add keep the same bound collection instance.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        string[] includes = [nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)];
        var items = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync((Guid)_msDocumentType!.Id!, includes);
        var documentTypeDocumentStatusMappings = items;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var documentStatuses = documentTypeDocumentStatusMappings
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus is not null)
                .Select(dsm => dsm.DocumentStatus!)
                .ToList();
            DocumentStatuses.Clear();
            foreach (var documentStatus in documentStatuses)
            {
                DocumentStatuses.Add(documentStatus);
            }
        });
    }

    /// <summary>
    /// Loads the session terminal, its series and its location, keeping the location's parent
    /// instead when one exists. A missing id or record makes the whole initialization fail through
    /// InitializeAsync.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
            _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
            if (_terminalBuilding.ParentId.HasValue)
                _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
        });
    }

    /// <summary>
    /// The selected series is remembered by id and reselected from the new list; if that series is
    /// gone, none stays selected.
    /// </summary>
    protected async Task RefreshSeries()
    {
        var items = await _seriesService.GetAllAsync();
        var series = items;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedSeriesId = DocumentModel.Series?.Id;
            DocumentModel.Series = null;
            Series.Clear();
            foreach (var serie in series)
            {
                Series.Add(serie);
            }
            // Assigns a fresh copy so the generated setter raises PropertyChanged; the Clear and
            // Add calls above raise nothing on a List.
            Series = [.. Series];
            if (selectedSeriesId != null)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    /// <summary>
    /// Loads locations that have stock, including each Parent for grouping. The previous origin is
    /// restored by id, otherwise the first location is taken; an empty list leaves the origin null.
    /// </summary>
    protected async Task RefreshOriginLocations()
    {
        var filter = new LocationFilter
        {
            HasStock = true,
        };
        string[] includes = [nameof(Location.Parent)];
        var items = await _locationService.GetAllAsync(null, filter, includes);
        var originLocations = items;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedOriginLocationId = DocumentModel.OriginLocation?.Id;
            OriginLocations.Clear();
            foreach (var originLocation in originLocations)
            {
                OriginLocations.Add(originLocation);
            }
            DocumentModel.OriginLocation = null;
            if (selectedOriginLocationId != null)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedOriginLocationId);
            }
            if (DocumentModel.OriginLocation == null && OriginLocations.Count > 0)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
            }

            OriginLocationsView.Refresh();
        });
    }

    /// <summary>
    /// Destinations are stock locations under the origin's parent, excluding the origin itself; an
    /// origin without a parent acts as the parent. Example: origin A under building B lists B's
    /// other children; origin B with no parent lists B's children.
    /// </summary>
    protected async Task RefreshDestinationLocations()
    {
        // Cleared first so that a null origin leaves no stale destinations.
        await _uiThreadHelper.RunOnUIThreadAsync(async () => { DestinationLocations.Clear(); });

        if (DocumentModel.OriginLocation is null) return;

        var parentId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;

        var filter = new LocationFilter()
        {
            HasStock = true,
            ParentId = parentId,
            ExcludedIds = [(Guid)DocumentModel.OriginLocation.Id!],
        };
        string[] includes = [nameof(Location.Parent)];
        var items = await _locationService.GetAllAsync(null, filter, includes);
        var destinationLocations = items;
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedDestinationLocationId = DocumentModel.DestinationLocation?.Id;
            DestinationLocations.Clear();
            foreach (var destinationLocation in destinationLocations)
            {
                DestinationLocations.Add(destinationLocation);
            }
            // If the previous destination is no longer listed, FirstOrDefault sets it to null and
            // the next check picks the first entry.
            if (selectedDestinationLocationId != null)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(p => p.Id == selectedDestinationLocationId);
            }
            if (DocumentModel.DestinationLocation == null && DestinationLocations.Count > 0)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
            }

            DestinationLocationsView.Refresh();
        });
    }

    /// <summary>
    /// Finds the IsInitial mapping for this type, then the matching instance in DocumentStatuses,
    /// so the model holds the same object the status list shows. Throws if either one is missing.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings
            .First(m => m.DocumentTypeId == _msDocumentType?.Id && m.IsInitial);
        var initialDocumentStatus = DocumentStatuses
            .First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);

        return initialDocumentStatus;
    }

    /// <summary>
    /// Both visibility properties are computed, so their change notices are raised here after every
    /// model swap.
    /// </summary>
    private void RefreshVisibilities()
    {
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        OnPropertyChanged(nameof(IsFinishButtonVisible));
    }

    /// <summary>
    /// Creates a blank document dated today, with the "MS" type, its initial status and the
    /// terminal's series.
    /// </summary>
    private void PrepareNewDocument()
    {
        var documentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _msDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),

        };
        // IsChanged is cleared both before and after the assignment, so the new document starts
        // with Save disabled.
        documentModel.IsChanged = false;
        DocumentModel = documentModel;
        DocumentModel.IsChanged = false;

        // IsClosed and AllowEdit come from the mapping of the initial status.
        var documentStatusMapping = _documentTypeDocumentStatusMappings
            .First(m => m.DocumentTypeId == _msDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;
        AllowEdit = documentStatusMapping.AllowEdit;

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

        RefreshVisibilities();
    }

    /// <summary>
    /// Copies the shown document as a new one: the Id is cleared, allocations on every line are
    /// emptied, the date becomes today and the status becomes the initial one. Lines and other
    /// header values are kept, and Save stays disabled until an edit is made.
    /// </summary>
    private void DuplicateDocument()
    {
        var document = DocumentModel.GetEntity();
        document.Id = default;
        foreach (var documentLine in document.DocumentLines ?? [])
        {
            documentLine.DocumentLineAllocations = [];
        }

        var documentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
        };
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        DocumentModel.IsChanged = false;

        var documentStatusMapping = _documentTypeDocumentStatusMappings
            .First(m => m.DocumentTypeId == _msDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;
        AllowEdit = documentStatusMapping.AllowEdit;

        RefreshVisibilities();
    }

    /// <summary>
    /// Loads the document with the DocumentMSIncludes set and rebuilds the model. Series, origin,
    /// destination and status are swapped for the instances in the bound lists so selectors match
    /// them, and values missing from a list are added to it. Then handling units are reloaded and
    /// the edit flags set.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, Shared.Common.Util.DocumentUtil.DocumentMSIncludes) 
            ?? throw new Exception("Documento não encontrado");

        if (document.DocumentLines is null) throw new Exception("Documento sem linhas");

        DocumentModel = new DocumentModel(document);
        DocumentModel.Series = Series.FirstOrDefault(s => s.Id==document.SeriesId);
        // These are kept from the loaded entity as fallbacks for when the stock-filtered lists do
        // not contain them.
        var existingOriginLocation = DocumentModel.OriginLocation;
        var existingDestinationLocation = DocumentModel.DestinationLocation;

        DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(l => l.Id == DocumentModel.OriginLocationId);
        if (DocumentModel.OriginLocation == null && existingOriginLocation != null)
        {
            OriginLocations.Add(existingOriginLocation);
            DocumentModel.OriginLocation = existingOriginLocation;
        }

        // Destinations depend on the origin chosen just above, so they are refreshed after it is
        // set.
        await RefreshDestinationLocations();

        DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(l => l.Id == DocumentModel.DestinationLocationId);
        // When the refreshed list lacks the loaded destination, that destination is added to the
        // list and selected.
        if (existingDestinationLocation is not null
            && DocumentModel.DestinationLocation?.Id != existingDestinationLocation.Id)
        {
            DestinationLocations.Add(existingDestinationLocation);
            DocumentModel.DestinationLocation = existingDestinationLocation;
        }

        if (DocumentModel.DocumentStatus is not null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            if (documentStatus is null)
            {
                DocumentStatuses.Add(DocumentModel.DocumentStatus);
            }
            else
            {
                DocumentModel.DocumentStatus = documentStatus;
            }
        }

        // Collects the destination unit id of every allocation that has one. Repeats are not
        // removed, so several allocations on one unit pass the same id more than once.
        var handlingUnitsIds = document.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations ?? [])
            .Where(dla => dla.DestinationHandlingUnitId.HasValue)
            .Select(dla => dla.DestinationHandlingUnitId!.Value)
            .ToList();
        var items = await _handlingUnitService.GetByIdsAsync(handlingUnitsIds);
        var handlingUnits = items;

        HandlingUnits.Clear();
        foreach (var handlingUnit in handlingUnits)
        {
            HandlingUnits.Add(handlingUnit);
        }

        // First throws if no mapping exists for the loaded document's status.
        var documentTypeMapping = _documentTypeDocumentStatusMappings
            .First(m => m.DocumentTypeId == _msDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentTypeMapping.IsFinal;
        AllowEdit = documentTypeMapping.AllowEdit;

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

        RefreshVisibilities();
    }

    /// <summary>
    /// An IsChanged change re-queries Save. An origin change reloads destinations without waiting,
    /// and a failure is only logged.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.OriginLocation):
                _ = RefreshDestinationLocations().ContinueWith(
                    t => _logger.LogError(t.Exception, $"{nameof(DocumentMSDetailVM)}.{nameof(RefreshDestinationLocations)}"),
                    TaskContinuationOptions.OnlyOnFaulted);
                break;
        }
    }

    /// <summary>
    /// Generated hook that runs whenever DocumentModel is set. The old model is unsubscribed and
    /// disposed, so it must not be used after being replaced; the new model is subscribed.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel? newValue)
    {
        SaveCommand.NotifyCanExecuteChanged();

        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
            oldValue.Dispose();
        }
        if (newValue is not null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
        }

        RefreshVisibilities();
    }
}
