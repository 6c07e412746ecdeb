/*
 * Backs the window that creates or edits a production order (document type code "OP"): it loads
 * reference data, either builds a new document or loads a saved one, keeps component, byproduct
 * and output lines as editable models, and saves them back through the document service. The
 * constructor starts InitializeAsync, which runs RefreshData first because later steps read the
 * cached document type, status mappings, statuses and terminal series. Edits flow from the view
 * into DocumentModel and the line collections. DocumentModel_PropertyChanged reacts to product and
 * origin changes. Save rebuilds a Document entity from these models, validates it, persists it and
 * reloads the result.
 */
using System.Collections.ObjectModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client;
using Shared.Client.Managers;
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

namespace Backoffice.UI.ViewModels;

public partial class DocumentOPDetailVM : ObservableValidator
{
#region Private and protected fields

    /// <summary>
    /// Everything from _opDocumentType down is filled by RefreshData and its helpers and read by
    /// later steps, so these fields are unset until initialization has run.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IBOMService _bomService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEggGraderService _eggGraderService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentOPDetailVM> _logger;
    private readonly ILotTypeService _lotTypeService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;
    private readonly DocumentValidator _documentValidator = new();
    private DocumentType _opDocumentType;
    private Terminal _terminal;
    private Location _terminalBuilding;
    private Series _terminalSeries;
    /// <summary>
    /// Holds mappings for every document type; each lookup filters by _opDocumentType's Id before
    /// reading IsInitial or IsFinal.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
    private LotType _productionLotType;
    private ProductType _rawEggProductType;

#endregion

#region Presentation Properties

    /// <summary>
    /// Set by the view; used as the Owner of the product search and line detail dialogs so they
    /// open modally over this window.
    /// </summary>
    public Window Window { get; set; }

#endregion

#region Observable Properties

    [ObservableProperty]
    public partial DocumentModel DocumentModel { get; set; } = new();

    [ObservableProperty]
    public partial ObservableCollection<DocumentStatus> DocumentStatuses { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<EggGrader> EggGraders { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<Location> OriginLocations { get; set; } = [];

    [ObservableProperty]
    public partial ObservableCollection<Location> DestinationLocations { get; set; } = [];

    [ObservableProperty]
    public partial decimal ProductionQuantity { get; set; } = 1;

    [ObservableProperty]
    public partial List<UOM> Uoms { get; set; } = [];

    [ObservableProperty]
    public partial List<Series> Series { get; set; } = [];

    /// <summary>
    /// Input lines loaded from a saved document and packaging lines share this collection, with
    /// packaging lines placed after the inputs; lines added by the user are typed
    /// ProductionPackaging.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<DocumentLineModel> ComponentLines { get; set; } = [];

    /// <summary>
    /// Changing the selection re-evaluates CanRemoveComponentLine, so the remove button follows the
    /// type of the selected line.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveComponentLineCommand))]
    public partial DocumentLineModel? SelectedComponentLine { get; set; }

    [ObservableProperty]
    public partial ObservableCollection<DocumentLineModel> ByproductLines { get; set; } = [];

    [ObservableProperty]
    public partial DocumentLineModel? SelectedByproductLine { get; set; }

    /// <summary>
    /// Only the first ProductionOutput line of a loaded document is kept here; Save appends it to
    /// the other lines when it is not null.
    /// </summary>
    [ObservableProperty]
    public partial DocumentLineModel? ProductLine { get; set; }

    [ObservableProperty]
    public partial bool IsEditMode { get; set; }

    /// <summary>
    /// Mirrors the IsFinal flag of the current status's mapping and is passed to the line detail
    /// dialog.
    /// </summary>
    [ObservableProperty]
    public partial bool IsClosed { get; set; }

#endregion

#region Events & Delegates

    /// <summary>
    /// Raised by Cancel and by a failed initialization; the view is expected to close the window in
    /// response.
    /// </summary>
    public event Action? RequestClose;

#endregion

#region Constructor

    public DocumentOPDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        _bomService = ServiceLocator.GetRequiredService<IBOMService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentOPDetailVM>>();
        _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        // The returned task is not awaited, so the constructor returns before any data is loaded;
        // failures are handled inside InitializeAsync itself.
        InitializeAsync(documentId);
    }

#endregion

#region Init Methods

    /// <summary>
    /// Without an id a new document is prepared; with an id the saved document is loaded. Any
    /// exception, including a missing reference code or a missing document, is logged, shown to the
    /// user and followed by RequestClose.
    /// </summary>
    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();
            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                // Destinations are computed from the origin location, which PrepareNewDocument
                // carries over into the new DocumentModel, so the list is refreshed again against
                // that new instance.
                await RefreshDestinationLocations();
            }
            else
            {
                await LoadDocumentAsync(documentId.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// The order matters: the OP document type must be known before RefreshDocumentStatuses filters
    /// by its Id, and RefreshTerminal must finish before PrepareNewDocument reads _terminalSeries.
    /// Each First call throws when the expected code is absent, which stops initialization.
    /// </summary>
    protected async Task RefreshData()
    {
        var opDocumentTypes = await _documentTypeService.GetAllAsync();
        _opDocumentType = opDocumentTypes.First(t => t.Code == "OP");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        var productTypes = await _productTypeService.GetAllAsync();
        _rawEggProductType = productTypes.First(pt => pt.Code == "rawegg");

        var lotTypes = await _lotTypeService.GetAllAsync();
        _productionLotType = lotTypes.First(lt => lt.Code == "finishedProduct");

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        // These five refreshes are independent list loads and are started together;
        // RefreshDestinationLocations reads whatever origin is set on DocumentModel when it runs.
        await Task.WhenAll(
            RefreshEggGraders(),
            RefreshSeries(),
            RefreshUOMs(),
            RefreshDestinationLocations(),
            RefreshOriginLocations()
        );
    }

    protected async Task RefreshEggGraders()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var eggGradersDb = await _eggGraderService.GetAllAsync();

            EggGraders.Clear();
            foreach (var eggGrader in eggGradersDb)
            {
                EggGraders.Add(eggGrader);
            }
        });
    }

    /// <summary>
    /// Keeps only mappings whose status was loaded and that are marked CanBeSelected, in SortOrder
    /// order. Statuses left out here can still appear later, because LoadDocumentAsync adds a saved
    /// document's status when it is missing.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            string[] includes = [nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)];
            var documentStatuses = (await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_opDocumentType.Id!.Value, includes))
                                   .OrderBy(dsm => dsm.SortOrder)
                                   .Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected)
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
    /// Resolves the session's terminal, then its series and location. TerminalId, SeriesId and
    /// LocationId are read with .Value, so a null there throws. If the location has a parent, only
    /// one level up is taken, so _terminalBuilding ends up as the parent.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value);
            _terminal = terminal;

            var series = await _seriesService.FindByIdAsync(_terminal.SeriesId.Value);
            _terminalSeries = series;

            var building = await _locationService.FindByIdAsync(_terminal.LocationId.Value);
            _terminalBuilding = building;
            if (_terminalBuilding.ParentId.HasValue)
            {
                var pavilion = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
                _terminalBuilding = pavilion;
            }
        });
    }

    /// <summary>
    /// The selected series is remembered by Id, cleared, and then looked up again in the reloaded
    /// list. For example, a selection with Id X is matched to the new object with Id X, or becomes
    /// null if X is gone. Clearing it first keeps the model from pointing at an object that is no
    /// longer in the list.
    /// </summary>
    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var seriesDb = await _seriesService.GetAllAsync();

            var selectedSeriesId = DocumentModel.Series?.Id;
            DocumentModel.Series = null;
            Series.Clear();
            foreach (var series in seriesDb)
            {
                Series.Add(series);
            }

            // Series is a plain List, so filling it raises no change notification; assigning a
            // copy sets the observable property and makes bindings pick up the new contents.
            Series = [.. Series];

            if (selectedSeriesId != null)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var uomsDb = await _uomService.GetAllAsync();

            Uoms.Clear();
            foreach (var uom in uomsDb)
            {
                Uoms.Add(uom);
            }

            // Same reassignment as in RefreshSeries so that views bound to the plain list see the
            // reload.
            Uoms = [.. Uoms];
        });
    }

    /// <summary>
    /// Lists stock-holding locations that may supply production components. The previous origin is
    /// kept if its Id is still present. Otherwise the first location is chosen, and the origin
    /// stays null only when the list is empty.
    /// </summary>
    protected async Task RefreshOriginLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var filter = new LocationFilter
            {
                HasStock = true,
                CanSupplyProductionComponents = true
            };
            var originLocationsDb = await _locationService.GetAllAsync(filter: filter);
            Guid? selectedPavilionId = default;
            if (DocumentModel.OriginLocation != null)
            {
                selectedPavilionId = DocumentModel.OriginLocation.Id;
            }

            OriginLocations.Clear();
            foreach (var location in originLocationsDb)
            {
                OriginLocations.Add(location);
            }

            // Each of these assignments changes OriginLocation, and after the PropertyChanged
            // handler is attached that also triggers a destination refresh.
            DocumentModel.OriginLocation = null;
            if (selectedPavilionId.HasValue)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
            }

            if (DocumentModel.OriginLocation == null && OriginLocations.Count > 0)
            {
                DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Destination candidates are the stock-holding, finished-product locations under the origin's
    /// parent, or under the origin itself when it has no parent. The origin is excluded. For
    /// example, an origin A with parent P yields the finished-product locations under P other than
    /// A. Without an origin, the list stays empty and the current destination is left as it is.
    /// </summary>
    protected async Task RefreshDestinationLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DestinationLocations.Clear();
            if (DocumentModel.OriginLocation == null)
            {
                return;
            }

            var pathCode = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id;
            var filter = new LocationFilter
            {
                HasStock = true,
                ParentId = pathCode!.Value,
                CanStoreFinishedProducts = true
            };
            var destinationLocations = (await _locationService.GetAllAsync(filter: filter)).Where(l => l.Id != DocumentModel.OriginLocation.Id).ToList();

            // Same keep-by-Id, else first, rule as the origin list, so a destination that is still
            // valid survives a change of origin.
            Guid? selectedWarehouseId = default;
            if (DocumentModel.DestinationLocation != null)
            {
                selectedWarehouseId = DocumentModel.DestinationLocation.Id;
            }

            DocumentModel.DestinationLocation = null;
            DestinationLocations.Clear();
            foreach (var location in destinationLocations)
            {
                DestinationLocations.Add(location);
            }

            if (selectedWarehouseId.HasValue)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedWarehouseId);
            }

            if (DocumentModel.DestinationLocation == null && DestinationLocations.Count > 0)
            {
                DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
            }
        });
    }

    /// <summary>
    /// Throws if no mapping for OP is marked IsInitial, or if that initial status was filtered out
    /// of DocumentStatuses because it cannot be selected.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _opDocumentType?.Id && m.IsInitial);
        var initialDocumentStatus = DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        return initialDocumentStatus;
    }

    private void PrepareNewDocument()
    {
        // OriginLocation is copied from the previous DocumentModel, which RefreshOriginLocations
        // had already filled, so the default origin is not lost when the model is replaced.
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _opDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
            ProductionDate = DateTime.Now,
            OriginLocation = DocumentModel.OriginLocation,

            DestinationLocation = DestinationLocations.FirstOrDefault()
        };
        IsClosed = false;

        // The handler is attached only after the initial values are assigned, so building the
        // model does not fire product or origin reactions.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }

    /// <summary>
    /// Throws when the document is not found or has no lines; during initialization InitializeAsync
    /// catches these, while other callers receive the exception.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentOPIncludes) ?? throw new Exception("Documento não encontrado");
        if (document.DocumentLines == null)
        {
            throw new Exception("Documento sem linhas");
        }

        DocumentModel = new DocumentModel(document);
        DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);
        // A status that is not in the selectable list is added so it can still be shown; otherwise
        // the model's status is replaced by the list's own instance with the same Id.
        if (DocumentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            if (documentStatus == null)
            {
                DocumentStatuses.Add(DocumentModel.DocumentStatus);
            }
            else
            {
                DocumentModel.DocumentStatus = documentStatus;
            }
        }

        // Lines are split by DocumentLineType; lines of any other type are not placed in these
        // collections, and Save rebuilds the document only from the collections.
        var componentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.ProductionInput);
        var packagingLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.ProductionPackaging);
        var byproductLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.ProductionByproduct);
        var productLine = document.DocumentLines.FirstOrDefault(dl => dl.DocumentLineType == DocumentLineType.ProductionOutput);

        ComponentLines.Clear();
        foreach (var line in componentLines)
        {
            ComponentLines.Add(new DocumentLineModel(line));
        }

        foreach (var line in packagingLines)
        {
            ComponentLines.Add(new DocumentLineModel(line));
        }

        ByproductLines.Clear();
        foreach (var line in byproductLines)
        {
            ByproductLines.Add(new DocumentLineModel(line));
        }

        ProductLine = productLine == null ? null : new DocumentLineModel(productLine);

        // Throws if the OP type has no mapping for the document's status; a final status makes the
        // document read-only for the line dialog.
        var documentTypeDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _opDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentTypeDocumentStatusMapping.IsFinal;

        await RefreshDestinationLocations();

        // Attached to the newly built model; each load creates a new DocumentModel, so the
        // subscription is made again every time.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
    }

    /// <summary>
    /// Choosing a product picks its first BOM and first packaging, or null when there are none.
    /// Changing the origin reloads destinations without waiting, and only a faulted reload is
    /// logged.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.Product):
                DocumentModel.BOM = DocumentModel.Product?.BOMs?.FirstOrDefault();
                DocumentModel.ProductPackaging = DocumentModel.Product?.ProductPackagings?.FirstOrDefault();
                break;
            case nameof(DocumentModel.OriginLocation):
                _ = RefreshDestinationLocations().ContinueWith(
                    t => _logger.LogError(t.Exception, $"{nameof(DocumentOPDetailVM)}.{nameof(RefreshDestinationLocations)}"),
                    TaskContinuationOptions.OnlyOnFaulted);
                break;
        }
    }

#endregion

#region Search Methods

    /// <summary>
    /// Returns null when the dialog is cancelled or gives no result. Otherwise it fetches the
    /// chosen product again by Id so the requested includes are loaded.
    /// </summary>
    protected async Task<Product?> ShowProductSearchWindow(ProductFilter? filter = null, string[]? includes = null)
    {
        var window = new ProductSearchWindow(filter) { Owner = Window };
        var result = window.ShowDialog();
        if (result == false || window.Result == null)
        {
            return null;
        }

        var product = await _productService.FindByIdAsync(window.Result.Id!.Value, includes);
        return product;
    }

    /// <summary>
    /// The returned bool tells the view whether the line now has a valid product. A blank reference
    /// opens the search dialog. A reference equal to the loaded product's reference is accepted
    /// without a lookup. An unknown reference returns false and leaves the line unchanged.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedComponentLine is null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SelectedComponentLine.ProductReference))
        {
            var searchedProduct = await ShowProductSearchWindow();
            if (searchedProduct == null)
            {
                return false;
            }

            await LoadProduct(SelectedComponentLine, searchedProduct.Id!.Value);
            return true;
        }

        var actualReference = SelectedComponentLine.Product?.Reference ?? "";
        if (SelectedComponentLine.ProductReference == actualReference)
        {
            return true;
        }

        string[] includes = ["UOM"];
        var product = await _productService.FindByReferenceAsync(SelectedComponentLine.ProductReference, includes);
        if (product is null)
        {
            return false;
        }

        // The lookup by reference loads only UOM; LoadProduct fetches the product again with the
        // full set of includes it needs.
        await LoadProduct(SelectedComponentLine, product.Id!.Value);
        return true;
    }

    /// <summary>
    /// Only a blank reference is resolved here, through the search dialog; a typed reference is
    /// accepted as it is, without any lookup.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        if (SelectedByproductLine is null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SelectedByproductLine.ProductReference))
        {
            var searchedProduct = await ShowProductSearchWindow();
            if (searchedProduct == null)
            {
                return false;
            }

            await LoadProduct(SelectedByproductLine, searchedProduct.Id!.Value);
            return true;
        }

        return true;
    }

    /// <summary>
    /// Replaces every allocation of the line with a single allocation for the new product, using
    /// the line's Quantity and UOM at that moment. Later changes to those values are not applied to
    /// this allocation here.
    /// </summary>
    public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] includes = ["EggProductionSystem", "UOM", "ProductType", "StockTrackingType"];
        var product = await _productService.FindByIdAsync(productId, includes) ?? throw new Exception("Producto não encontrado");

        var productModel = new ProductModel(product);
        documentLine.Product = productModel;
        documentLine.DocumentLineAllocations.Clear();
        documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel { Product = productModel.GetEntity(), Quantity = documentLine.Quantity, UOM = documentLine.UOM });
    }

    /// <summary>
    /// Called when the user moves past the last cell, so a new packaging line is added right after
    /// the current one.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await AddComponentLine();
        return true;
    }

    /// <summary>
    /// Shows the validator's reason to the user and returns false, so callers stop before saving.
    /// </summary>
    protected bool Validate(Document document)
    {
        var r = _documentValidator.Validate(document);
        if (!r.IsValid)
        {
            _messageDialogService.ShowError(r.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

#endregion

#region Command Methods

    [RelayCommand]
    protected void ProductClear()
    {
        DocumentModel.Product = null;
    }

    /// <summary>
    /// Only products with a BOM are offered; assigning Product triggers
    /// DocumentModel_PropertyChanged, which selects its first BOM and packaging.
    /// </summary>
    [RelayCommand]
    protected async Task ProductSearch()
    {
        var filter = new ProductFilter
        {
            HasBOM = true
        };

        var searchResult = await ShowProductSearchWindow(filter, ProductUtil.MinimalIncludes);
        if (searchResult == null)
        {
            return;
        }

        DocumentModel.Product = searchResult;
    }

    /// <summary>
    /// The dialog works on a clone of the line entity, so cancelling leaves the original line
    /// unchanged. A line found in neither collection, such as ProductLine, gets index -1 and the
    /// dialog result is dropped.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel selectedLineModel)
    {
        if (selectedLineModel is null)
        {
            return;
        }

        var document = selectedLineModel.GetEntity();
        var clone = document.GetClone();

        var documentLineDialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, clone, [])
        {
            Owner = Window
        };
        var dialogResult = documentLineDialog.ShowDialog();
        if (dialogResult == null || dialogResult == false || documentLineDialog.Result == null)
        {
            return;
        }

        var lines = ComponentLines.Contains(selectedLineModel) ? ComponentLines : ByproductLines;
        var index = lines.IndexOf(selectedLineModel);
        if (index < 0)
        {
            return;
        }

        // The edited entity is wrapped in a new model and its quantity recalculated, then swapped
        // in at the same index so the line keeps its place in the grid.
        var updatedModel = new DocumentLineModel(documentLineDialog.Result);
        updatedModel.RecalculateQuantity();

        lines.RemoveAt(index);
        lines.Insert(index, updatedModel);
    }

    /// <summary>
    /// New lines are always ProductionPackaging, so CanRemoveComponentLine allows them to be
    /// removed later. The new line goes right after the selection, or at the end when nothing is
    /// selected, and becomes the selection.
    /// </summary>
    [RelayCommand]
    public async Task AddComponentLine()
    {
        var newLine = new DocumentLineModel()
        {
            DocumentLineType = DocumentLineType.ProductionPackaging
        };
        if (SelectedComponentLine == null)
        {
            ComponentLines.Add(newLine);
        }

        else
        {
            var insertIndex = ComponentLines.IndexOf(SelectedComponentLine) + 1;
            ComponentLines.Insert(insertIndex, newLine);
        }

        SelectedComponentLine = newLine;

        await Task.CompletedTask;
    }

    /// <summary>
    /// After removal the selection moves to the line now at the same index, or to the new last
    /// line. For example, removing index 2 of three lines leaves two and selects Min(2, 1) = 1.
    /// When the list becomes empty, the selection is left as it was.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveComponentLine))]
    public async Task RemoveComponentLine()
    {
        if (SelectedComponentLine is null)
        {
            return;
        }

        var index = ComponentLines.IndexOf(SelectedComponentLine);
        ComponentLines.Remove(SelectedComponentLine);

        //test if the lines are empty
        if (ComponentLines.Count == 0)
        {
            return;
        }
        //get the next index.
        var next = System.Math.Min(index, ComponentLines.Count - 1);
        SelectedComponentLine = ComponentLines[next];

        await Task.CompletedTask;
    }

    /// <summary>
    /// ProductionInput lines cannot be removed through this command; only packaging lines,
    /// including ones the user added, can.
    /// </summary>
    private bool CanRemoveComponentLine()
    {
        if (SelectedComponentLine is null)
        {
            return false;
        }

        if (SelectedComponentLine.DocumentLineType == DocumentLineType.ProductionInput)
        {
            return false;
        }

        return true;
    }

    [RelayCommand]
    public static async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }


    /// <summary>
    /// Closes through the view's RequestClose handler without saving.
    /// </summary>
    [RelayCommand]
    public async Task Cancel()
    {
        RequestClose?.Invoke();
        await Task.CompletedTask;
    }

    /// <summary>
    /// Byproduct lines are always appended at the end, and the selection is not changed.
    /// </summary>
    [RelayCommand]
    public async Task AddByproductLine()
    {
        var newLine = new DocumentLineModel()
        {
            DocumentLineType = DocumentLineType.ProductionByproduct
        };

        ByproductLines.Add(newLine);

        await Task.CompletedTask;
    }

    /// <summary>
    /// Uses the same next-selection rule as RemoveComponentLine, but has no CanExecute check, so
    /// any byproduct line can be removed.
    /// </summary>
    [RelayCommand]
    public async Task RemoveByproductLine()
    {
        if (SelectedByproductLine is null)
        {
            return;
        }

        var index = ByproductLines.IndexOf(SelectedByproductLine);
        ByproductLines.Remove(SelectedByproductLine);

        //test if the lines are empty
        if (ByproductLines.Count == 0)
        {
            return;
        }
        //get the next index.
        var next = System.Math.Min(index, ByproductLines.Count - 1);
        SelectedByproductLine = ByproductLines[next];

        await Task.CompletedTask;
    }

    /// <summary>
    /// Stamps the document's destination on every allocation, mutating the line models in place,
    /// then builds a cloned entity from DocumentModel. Lines without a product are dropped unless
    /// they are Message or Standard lines, so blank rows added in the grid are not saved. A status
    /// passed in replaces the current one before validation.
    /// </summary>
    [RelayCommand]
    public async Task Save(DocumentStatus newDocumentStatus = null)
    {
        var documentLines = ComponentLines.Concat(ByproductLines).ToList();
        if (ProductLine != null)
        {
            documentLines.Add(ProductLine);
        }

        foreach (var documentLine in documentLines)
        {
            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        var document = DocumentModel.GetEntity().GetClone();
        document.DocumentLines = documentLines.Select(l => l.GetEntity()).ToList();
        document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Message
                                                                    || dl.DocumentLineType == DocumentLineType.Standard
                                                                    || dl.Product != null)
                                         .ToList();
        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!Validate(document))
        {
            return;
        }

        // A document without an Id has not been stored yet, so the message reports a creation
        // rather than an update.
        var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var documentSaved = await _documentService.SaveDocumentAsync(document);
            // The saved document is reloaded so the window shows the stored state, including ids
            // and status.
            await LoadDocumentAsync(documentSaved);

            _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
        }
        catch (Exception ex)
        {
            // Messages from the whole InnerException chain are joined one per line so the
            // underlying cause reaches the user.
            var sb = new StringBuilder();
            for (var ex2 = ex; ex2 != null; ex2 = ex2.InnerException)
            {
                sb.AppendLine(ex2.Message);
            }

            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    /// <summary>
    /// Throws if no selectable status has the code "finished"; this exception is not caught here.
    /// </summary>
    [RelayCommand]
    public async Task SaveAndFinish()
    {
        var documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
        await Save(documentStatus);
    }

#endregion
}
