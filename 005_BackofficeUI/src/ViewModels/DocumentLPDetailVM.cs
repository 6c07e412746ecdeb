/*
 * Backs a window for creating or editing an "LP" document whose lines are split into component
 * lines and byproduct lines. The constructor resolves its services and starts initialization
 * without awaiting it. Initialization loads reference data first (document type, status mappings,
 * statuses, terminal, series, units, graders and locations), then either prepares a blank document
 * or loads an existing one by id. Edits go into DocumentModel and the two line collections, and a
 * PropertyChanged handler on DocumentModel keeps the BOM, packaging and destination list in step
 * with the product and origin. Save merges both collections into a document entity, validates it,
 * saves it and reloads the result so the view shows the stored state.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Services;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows;
using DocumentLine = Shared.Common.Entities.DocumentLine;

namespace Backoffice.UI.ViewModels;

public partial class DocumentLPDetailVM : ObservableValidator
{
    #region Services

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IBOMService _bomService;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEggGraderService _eggGraderService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentLPDetailVM> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductionBatchService _productionBatchService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;

    #endregion

    #region Fields

    /// <summary>
    /// Validator used by Validate before every save; the same instance is reused for the whole
    /// lifetime of the view model.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();
    /// <summary>
    /// Document type with code "LP", set by RefreshData; status lookups and new documents depend on
    /// it, so it must be loaded before RefreshDocumentStatuses runs.
    /// </summary>
    private DocumentType _lpDocumentType;
    /// <summary>
    /// Holds the mappings of every document type, not only LP's; callers filter by
    /// _lpDocumentType's id and then by IsInitial or by status id.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
    private LotType _productionLotType;
    private ProductType _rawEggProductType;
    private Terminal _terminal;
    /// <summary>
    /// Holds the terminal's location, or that location's parent when it has one; only one level is
    /// walked up.
    /// </summary>
    private Location _terminalBuilding;
    /// <summary>
    /// The terminal's series, used as the default series of a new document.
    /// </summary>
    private Series _terminalSeries;

    #endregion

    #region Constructor

    public DocumentLPDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _bomService = ServiceLocator.GetRequiredService<IBOMService>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentLPDetailVM>>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productionBatchService = ServiceLocator.GetRequiredService<IProductionBatchService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        // The task is discarded, so the constructor returns before any data is loaded;
        // InitializeAsync catches its own exceptions and reports them there.
        _ = InitializeAsync(documentId);
    }

    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            // Reference data comes first: PrepareNewDocument needs the LP type, the initial status
            // and the terminal series, and LoadDocumentAsync matches the loaded series and status
            // against the refreshed lists.
            await RefreshData();

            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                // The new DocumentModel keeps the origin picked during the refresh, so the
                // destination list is rebuilt for it; no change handler was attached when that
                // origin was first set.
                await RefreshDestinationLocations();
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception e)
        {
            // Any failure while loading is logged, shown to the user and closes the window through
            // RequestClose. This includes a missing reference record or a document that is not
            // found.
            _logger.LogError(e, "DocumentRMDetailVM.InitializeAsync");
            _messageDialogService.Show(e.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    #endregion

    #region Events

    /// <summary>
    /// Asks the hosting view to close; raised after a failed initialization and by the Cancel
    /// command, and null-checked so nothing happens without a subscriber.
    /// </summary>
    public event Action RequestClose;

    #endregion

    #region Observables
    /// <summary>
    /// Used as Owner of the modal product search and line detail dialogs opened by this view model.
    /// </summary>
    public Window Window { get; set; }
    
    #region Observable Properties

    /// <summary>
    /// Replaced as a whole by PrepareNewDocument and LoadDocumentAsync, which attach the change
    /// handler to each new instance.
    /// </summary>
    [ObservableProperty]
    private DocumentModel documentModel = new();
    [ObservableProperty]
    private ObservableCollection<DocumentStatus> documentStatuses = new();
    [ObservableProperty]
    private ObservableCollection<EggGrader> eggGraders = new();
    [ObservableProperty]
    private ObservableCollection<Location> originLocations = new();
    [ObservableProperty]
    private ObservableCollection<Location> destinationLocations = new();
    [ObservableProperty]
    private decimal productionQuantity = 1;
    [ObservableProperty]
    private List<UOM> uoms = new();
    /// <summary>
    /// Series is a plain List, so adding items raises no notification; RefreshDestinationLocations
    /// reassigns it to a copy so bindings reread it.
    /// </summary>
    [ObservableProperty]
    private List<Series> series = new();

    /// <summary>
    /// Holds primary and secondary component lines, primary ones first after a load; merged with
    /// ByproductLines only when saving.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DocumentLineModel> componentLines = new();

    /// <summary>
    /// Changing the selection re-evaluates whether RemoveComponentLineCommand can run, because
    /// primary component lines cannot be removed.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveComponentLineCommand))]
    private DocumentLineModel selectedComponentLine;

    [ObservableProperty]
    private ObservableCollection<DocumentLineModel> byproductLines = new();

    [ObservableProperty]
    private DocumentLineModel selectedByproductLine;

    /// <summary>
    /// Reads DocumentModel.DocumentLines, not ComponentLines, so it turns false once the loaded
    /// document holds a primary component line. It is computed, so LoadProduct and
    /// RemoveComponentLine raise its change notification by hand.
    /// </summary>
    public bool CanChangeOriginLocation =>
        !DocumentModel.DocumentLines.Any(l => l.DocumentLineType == DocumentLineType.PrimaryComponent);

    [ObservableProperty]
    private bool isEditMode = false;

    /// <summary>
    /// Set from the IsFinal flag of the loaded status's mapping and passed to the line detail
    /// dialog; a new document starts with it false.
    /// </summary>
    [ObservableProperty]
    private bool isClosed = false;

    #endregion
    #endregion

    #region Methods

    /// <summary>
    /// Each First call throws when its code ("LP", "rawegg", "finishedProduct") is missing, which
    /// aborts initialization. Statuses need _lpDocumentType, and the terminal is loaded before the
    /// group below so its series is known by the time PrepareNewDocument runs.
    /// </summary>
    protected async Task RefreshData()
    {
        var lpDocumentTypes = await _documentTypeService.GetAllAsync();
        _lpDocumentType = lpDocumentTypes.First(t => t.Code == "LP");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();
        var productTypes = await _productTypeService.GetAllAsync();
        _rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

        var lotTypes = await _lotTypeService.GetAllAsync();
        _productionLotType = lotTypes.First(lt => lt.Code == "finishedProduct");

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        // These five are started together and awaited as a group, each posting its work to the UI
        // thread. The destination refresh sees whatever origin is set at that moment, so
        // InitializeAsync and LoadDocumentAsync rebuild the destination list again afterwards.
        await Task.WhenAll(
            RefreshEggGraders(),
            RefreshSeries(),
            RefreshUOMs(),
            RefreshDestinationLocations(),
            RefreshOriginLocations()
        );
    }

    /// <summary>
    /// Clears and refills the existing collection instead of replacing it, so bindings to it stay
    /// valid.
    /// </summary>
    protected async Task RefreshEggGraders()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggGraders = await _eggGraderService.GetAllAsync();
            EggGraders.Clear();

            foreach (var eg in eggGraders)
                EggGraders.Add(eg);
        });
    }

    protected async Task RefreshDocumentStatuses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Only statuses mapped to the LP type and marked CanBeSelected are offered, ordered by
            // SortOrder; mappings without a loaded status are skipped.
            var documentStatuses = (await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_lpDocumentType.Id.Value,
                    [nameof(Shared.Common.Entities.DocumentStatus)]))
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected)
                .Select(dsm => dsm.DocumentStatus)
                .ToList();

            DocumentStatuses.Clear();

            foreach (var documentStatus in documentStatuses)
                DocumentStatuses.Add(documentStatus);
        });
    }

    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // TerminalId.Value throws when the session has no terminal, and the casts to Guid
            // throw when the terminal has no series or location.
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value);
            _terminal = terminal;

            var series = await _seriesService.FindByIdAsync((Guid) _terminal.SeriesId);
            _terminalSeries = series;

            var building = await _locationService.FindByIdAsync((Guid) _terminal.LocationId);
            _terminalBuilding = building;

            // When the terminal's location has a parent, the parent replaces it; a location
            // without a parent is kept as it is.
            if (_terminalBuilding.ParentId.HasValue)
            {
                var pavilion = await _locationService.FindByIdAsync((Guid) _terminalBuilding.ParentId);
                _terminalBuilding = pavilion;
            }
        });
    }

    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();

            // The selected series is remembered by id and re-resolved after the rebuild, so it
            // points at an instance from the new list; if the id is gone, the series stays null.
            var selectedSeriesId = DocumentModel.Series?.Id;

            DocumentModel.Series = null;
            Series.Clear();

            foreach (var s in series)
                Series.Add(s);

            if (selectedSeriesId != null)
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
        });
    }

    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var uoms = await _uomService.GetAllAsync();

            Uoms.Clear();

            foreach (var uom in uoms)
                Uoms.Add(uom);
        });
    }

    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Origins are locations that hold stock and can supply production components.
            var pavilions = await _locationService.GetAllAsync(null,
                new LocationFilter {HasStock = true, CanSupplyProductionComponents = true});

            // Save current selection
            Guid? selectedPavilionId = null;

            if (DocumentModel.OriginLocation != null)
                selectedPavilionId = DocumentModel.OriginLocation.Id;

            OriginLocations.Clear();

            // After refilling, the old origin is restored by id, falling back to the first entry.
            // Once the change handler is attached, each assignment to OriginLocation also starts a
            // destination refresh.
            foreach (var pavilion in pavilions)
                OriginLocations.Add(pavilion);

            // Clear selection first
            DocumentModel.OriginLocation = null;

            // Restore selection
            if (selectedPavilionId != null)
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);

            // Default to first item if no selection
            if (DocumentModel.OriginLocation == null && OriginLocations.Count > 0)
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
        });
    }

    /// <summary>
    /// Destinations are locations under the origin's parent that hold stock and can store finished
    /// products, excluding the origin itself; an origin without a parent is used as the parent.
    /// Example: origin P1 under B gives B's other qualifying children, while an origin B without a
    /// parent gives B's own qualifying children.
    /// </summary>
    protected async Task RefreshDestinationLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DestinationLocations.Clear();

            // Returning here leaves the list empty and does not touch
            // DocumentModel.DestinationLocation.
            if (DocumentModel.OriginLocation == null)
            {
                // No origin selected, destination list should be empty
                return;
            }

            // Assigning a new list instance raises the Series change notification, so bindings
            // reread the plain list that RefreshSeries fills silently.
            Series = [.. Series];

            var originBuildingId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;

            var buildingPavilions = (await _locationService.GetAllAsync(null,
                    new LocationFilter
                    {
                        HasStock = true,
                        ParentId = originBuildingId.Value,
                        CanStoreFinishedProducts = true
                    }))
                .Where(l => l.Id != DocumentModel.OriginLocation.Id)
                .ToList();

            // Save current selection
            Guid? selectedWarehouseId = null;

            // The previous destination is restored when its id is still in the new list. Otherwise
            // the first destination is chosen, or none when the list is empty.
            if (DocumentModel.DestinationLocation != null)
                selectedWarehouseId = DocumentModel.DestinationLocation.Id;

            // Clear selection first
            DocumentModel.DestinationLocation = null;
            DestinationLocations.Clear();

            foreach (var warehouse in buildingPavilions)
                DestinationLocations.Add(warehouse);

            // Restore selection
            if (selectedWarehouseId.HasValue)
                DocumentModel.DestinationLocation =
                    DestinationLocations.FirstOrDefault(w => w.Id == selectedWarehouseId);

            // Default to first item if no selection
            if (DocumentModel.DestinationLocation == null && DestinationLocations.Count > 0)
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
        });
    }

    /// <summary>
    /// Throws when no LP mapping is marked IsInitial, or when the initial status is not among
    /// DocumentStatuses, which holds only selectable statuses.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _lpDocumentType?.Id && m.IsInitial);
        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// The origin is carried over from the current DocumentModel, which RefreshOriginLocations
    /// filled. The series defaults to the terminal's series when it is in the Series list, and the
    /// destination to the first entry of the current list.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _lpDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
            ProductionDate = DateTime.Now,
            OriginLocation = DocumentModel.OriginLocation,
            DestinationLocation = DestinationLocations.FirstOrDefault()
        };

        IsClosed = false;

        // Attached after the object initializer, so setting the initial values does not trigger
        // BOM selection or a destination refresh.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }

    /// <summary>
    /// Also called by Save to reload the stored document; throws when the document is not found or
    /// has no line collection.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentLPIncludes) ??
                       throw new Exception("Documento não encontrado");

        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        DocumentModel = new DocumentModel(document);

        // The series and status are swapped for the instances held in the view's lists, so
        // selectors bound to those lists show them as selected.
        DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);

        if (DocumentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);

            // A status that is not in the selectable list is added to it, so the document's
            // current status can still be shown.
            if (documentStatus == null)
                DocumentStatuses.Add(DocumentModel.DocumentStatus);
            else
                DocumentModel.DocumentStatus = documentStatus;
        }

        // Primary components go into ComponentLines first, then secondary ones, and byproducts go
        // into ByproductLines. Lines of any other type are placed in neither collection.
        var byproductLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Byproduct);
        var componentPrimaryLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.PrimaryComponent);
        var secondaryComponentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.SecondaryComponent);

        ComponentLines.Clear();

        foreach (var cl in componentPrimaryLines)
            ComponentLines.Add(new DocumentLineModel(cl));

        foreach (var cl in secondaryComponentLines)
            ComponentLines.Add(new DocumentLineModel(cl));

        ByproductLines.Clear();

        foreach (var bl in byproductLines)
            ByproductLines.Add(new DocumentLineModel(bl));

        // Throws when the loaded status has no mapping for the LP type; the mapping's IsFinal
        // decides whether the document is treated as closed.
        var documentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _lpDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentStatusMapping.IsFinal;

        // The destination list is rebuilt for the loaded origin before the handler is attached,
        // keeping the saved destination when it is still listed.
        await RefreshDestinationLocations();

        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }

    /// <summary>
    /// A new product selects its first BOM and first packaging, or null when it has none, and a new
    /// origin rebuilds the destination list.
    /// </summary>
    private void DocumentModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.Product):
                DocumentModel.BOM = DocumentModel.Product?.BOMs?.FirstOrDefault();
                DocumentModel.ProductPackaging = DocumentModel.Product?.ProductPackagings?.FirstOrDefault();
                break;

            case nameof(DocumentModel.OriginLocation):
                // The refresh is not awaited; the continuation runs only when it faults and logs
                // the exception instead of leaving it unobserved.
                _ = RefreshDestinationLocations().ContinueWith(
                    t => _logger.LogError(t.Exception, $"{nameof(DocumentLPDetailVM)}.{nameof(RefreshDestinationLocations)}"),
                    TaskContinuationOptions.OnlyOnFaulted);
                break;
        }
    }

    /// <summary>
    /// Returns null when the dialog is closed without a result; otherwise the chosen product is
    /// reloaded by id with the minimal includes.
    /// </summary>
    protected async Task<Product> ShowProductSearchWindow(ProductFilter filter = null)
    {
        var dialog = new ProductSearchWindow(filter) {Owner = Window};
        var result = dialog.ShowDialog();

        if (result == false || dialog.Result == null)
            return null;

        return await _productService.FindByIdAsync((Guid) dialog.Result.Id, ProductUtil.MinimalIncludes);
    }

    /// <summary>
    /// Resolves the selected component line's reference into a product. Returns false when no line
    /// is selected or nothing was chosen or found, and true when the line ends up with a matching
    /// product.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedComponentLine == null)
            return false;

        // A blank reference opens the product search instead of a lookup by reference.
        if (string.IsNullOrWhiteSpace(SelectedComponentLine.ProductReference))
        {
            var product = await ShowProductSearchWindow();

            if (product == null)
                return false;

            await LoadProduct(SelectedComponentLine, (Guid) product.Id);

            return true;
        }

        // An unchanged reference keeps the current product without reloading it.
        if (SelectedComponentLine.ProductReference == (SelectedComponentLine.Product?.Reference ?? ""))
            return true;

        // The product found by reference is loaded again by id through LoadProduct, so the line
        // gets the full set of includes.
        var product2 = await _productService.FindByReferenceAsync(SelectedComponentLine.ProductReference, [nameof(UOM)]);

        if (product2 == null)
            return false;

        await LoadProduct(SelectedComponentLine, (Guid) product2.Id);

        return true;
    }

    /// <summary>
    /// Unlike the component version, a typed byproduct reference is accepted without any lookup;
    /// only a blank one opens the search and loads the chosen product.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        if (SelectedByproductLine == null)
            return false;

        if (string.IsNullOrWhiteSpace(SelectedByproductLine.ProductReference))
        {
            var product = await ShowProductSearchWindow();

            if (product == null)
                return false;

            await LoadProduct(SelectedByproductLine, (Guid) product.Id);

            return true;
        }

        return true;
    }

    /// <summary>
    /// Loads the product with its grading, unit and type relations, throwing when it does not
    /// exist. Then resets the line's allocations to a single one for that product, using the line's
    /// quantity and unit at this moment.
    /// </summary>
    public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        var includes = new[]
        {
            nameof(Shared.Common.Entities.EggProductionSystem),
            "DefaultPurchaseUOM",
            "DefaultSalesUOM",
            nameof(Shared.Common.Entities.EggGrade),
            "ProductEggSizeMappings",
            "ProductEggSizeMappings.EggSize",
            nameof(Shared.Common.Entities.ProductType),
            "ProductUoms",
            "ProductUoms.UOM",
            nameof(Shared.Common.Entities.StockTrackingType),
            nameof(Shared.Common.Entities.UOM)
        };

        var product = new ProductModel(await _productService.FindByIdAsync(productId, includes) ??
                                       throw new Exception("Producto não encontrado"));

        documentLine.Product = product;
        documentLine.DocumentLineAllocations.Clear();
        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel
        {
            Product = product.GetEntity(),
            Quantity = documentLine.Quantity,
            UOM = documentLine.UOM
        });

        OnPropertyChanged(nameof(CanChangeOriginLocation));
    }

    /// <summary>
    /// Each end of line adds a new component line after the selection and always reports success.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await AddComponentLine();
        return true;
    }

    /// <summary>
    /// Shows the validator's reason in an error dialog and returns false when the document is
    /// invalid.
    /// </summary>
    protected bool Validate(Shared.Common.Entities.Document document)
    {
        var validationResult = _documentValidator.Validate(document);

        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    #endregion

    #region Commands

    /// <summary>
    /// Setting the product to null goes through the change handler, which also clears BOM and
    /// packaging.
    /// </summary>
    [RelayCommand]
    protected void ProductClear()
    {
        DocumentModel.Product = null;
    }

    /// <summary>
    /// The dialog edits a clone of the line's entity, so cancelling leaves the line untouched. On
    /// confirmation, the line is replaced at the same position by a new model built from the
    /// result, with its quantity recalculated.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel selectedLineModel)
    {
        if (selectedLineModel == null)
            return;

        var selectedLine = selectedLineModel.GetEntity().GetClone();

        // The dialog receives the closed flag, so a closed document's line is opened with that
        // state, and an empty handling unit list.
        var dialog = new DocumentLineDetailDialog(IsClosed, documentModel: DocumentModel, selectedLine, new List<HandlingUnit>()) {Owner = Window};
        var result = dialog.ShowDialog();

        if (result == null || result == false || dialog.Result == null)
            return;

        // A line not found in ComponentLines is looked up in ByproductLines; if it is in neither,
        // the index is -1 and nothing is replaced.
        var lines = ComponentLines.Contains(selectedLineModel) ? ComponentLines : ByproductLines;
        var index = lines.IndexOf(selectedLineModel);

        if (index < 0)
            return;

        var updatedLine = new DocumentLineModel(dialog.Result);
        updatedLine.RecalculateQuantity();

        lines.RemoveAt(index);
        lines.Insert(index, updatedLine);
    }

    [RelayCommand]
    public async Task AddComponentLine()
    {
        var newLine = new DocumentLineModel {DocumentLineType = DocumentLineType.SecondaryComponent};

        if (SelectedComponentLine == null)
        {
            ComponentLines.Add(newLine);
        }
        else
        {
            var selectedIndex = ComponentLines.IndexOf(SelectedComponentLine);
            var newIndex = selectedIndex + 1;
            ComponentLines.Insert(newIndex, newLine);
        }

        SelectedComponentLine = newLine;

        await Task.CompletedTask;
    }

    /// <summary>
    /// The selection moves to the line now at the removed index, clamped to the last line. Example:
    /// removing index 2 of three lines leaves two, so min(2, 1) selects index 1. When the list
    /// becomes empty, the method returns before changing the selection or raising the notification.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveComponentLine))]
    public async Task RemoveComponentLine()
    {
        if (SelectedComponentLine == null)
            return;

        var selectedIndex = ComponentLines.IndexOf(SelectedComponentLine);
        ComponentLines.Remove(SelectedComponentLine);

        if (ComponentLines.Count == 0)
            return;

        var newIndex = Math.Min(selectedIndex, ComponentLines.Count - 1);
        SelectedComponentLine = ComponentLines[newIndex];

        OnPropertyChanged(nameof(CanChangeOriginLocation));

        await Task.CompletedTask;
    }

    /// <summary>
    /// Nothing is removable without a selection, and primary component lines are never removable.
    /// </summary>
    private bool CanRemoveComponentLine()
    {
        if (SelectedComponentLine == null)
            return false;

        if (SelectedComponentLine.DocumentLineType == DocumentLineType.PrimaryComponent)
            return false;

        return true;
    }

    [RelayCommand]
    public static async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }

    /// <summary>
    /// Closes the view without saving anything.
    /// </summary>
    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Byproduct lines are appended at the end and, unlike component lines, do not become the
    /// selection.
    /// </summary>
    [RelayCommand]
    public async Task AddByproductLine()
    {
        var newLine = new DocumentLineModel {DocumentLineType = DocumentLineType.Byproduct};

        ByproductLines.Add(newLine);
        await Task.CompletedTask;
    }

    /// <summary>
    /// Uses the same reselection rule as component lines, clamped to the last byproduct line.
    /// </summary>
    [RelayCommand]
    public async Task RemoveByproductLine()
    {
        if (SelectedByproductLine == null)
            return;

        var selectedIndex = ByproductLines.IndexOf(SelectedByproductLine);
        ByproductLines.Remove(SelectedByproductLine);

        if (ByproductLines.Count == 0)
            return;

        var newIndex = Math.Min(selectedIndex, ByproductLines.Count - 1);
        SelectedByproductLine = ByproductLines[newIndex];

        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Save(DocumentStatus newDocumentStatus = null)
    {
        // Every allocation of every line in both collections gets the header's destination
        // location before the entity is built.
        foreach (var line in ComponentLines.Concat(ByproductLines))
            foreach (var allocation in line.DocumentLineAllocations)
                allocation.DestinationLocation = DocumentModel.DestinationLocation;

        // The lines come from the two collections, components first, not from the DocumentModel
        // entity's own line list.
        var document = DocumentModel.GetEntity().GetClone();

        document.DocumentLines = ComponentLines.Select(l => l.GetEntity()).Concat(ByproductLines.Select(l => l.GetEntity())).ToList();
        // Lines with no product are dropped unless their type is ExpectedProduction or Undefined,
        // so empty rows left in the grids are not saved.
        document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.ExpectedProduction || dl.DocumentLineType == DocumentLineType.Undefined || dl.Product != null).ToList();

        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!Validate(document))
            return;

        // Chosen before saving: a document without an id is reported as created, any other as
        // updated.
        var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var id = await _documentService.SaveDocumentAsync(document);

            // Reloading by the returned id rebuilds the model, both line collections and IsClosed
            // from the stored document.
            await LoadDocumentAsync(id);

            _messageDialogService.Show(message, "Successo", icon: MessageDialogIcon.Success);
        }
        catch (Exception ex)
        {
            // Messages along the whole InnerException chain are joined one per line, so nested
            // causes are shown as well.
            var stringBuilder = new StringBuilder();

            while (ex != null)
            {
                stringBuilder.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            _messageDialogService.ShowError("Erro: " + stringBuilder, "Erro");
        }
    }

    /// <summary>
    /// Saves with the status whose code is "finished". First throws when that status is not among
    /// the selectable statuses, and that exception is not caught here.
    /// </summary>
    [RelayCommand]
    public async Task SaveAndFinish()
    {
        var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
        await Save(newDocumentStatus);
    }

    #endregion
}
