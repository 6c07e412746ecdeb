/*
 * View model behind the window that creates, edits and saves one RM document. The constructor
 * resolves its services and starts InitializeAsync without waiting for it. That method loads
 * reference data first: document type, status mappings, statuses, terminal series, stocked
 * locations, series and units. Only then does it prepare a blank document or load an existing one,
 * because both steps read that data. All editing works on the shared DocumentModel and on the
 * HandlingUnits and SourceDocuments collections. Saving, finishing, cancelling and navigating all
 * end by reloading the document through LoadDocumentAsync, and replacing DocumentModel rewires
 * change tracking and command states.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf;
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
using Shared.Wpf.GroupDescriptions;
using CloneExtensions;

namespace Backoffice.UI.ViewModels;

public partial class DocumentRMDetailVM : ObservableObject
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentRMDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUOMService _uomService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Run by Validate on the cloned entity before every save attempt.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new DocumentValidator();
    /// <summary>
    /// Resolved in RefreshData from the type whose Code is "RM". Status lookups, the title and the
    /// first/next/previous/last navigation all depend on it.
    /// </summary>
    private DocumentType _rmDocumentType;
    /// <summary>
    /// Resolved in RefreshData from HandlingUnitType.PalletCode; PackLines uses its Id for every
    /// pallet it creates.
    /// </summary>
    private HandlingUnitType _palletHandlingUnitType;
    /// <summary>
    /// Holds the mappings for every document type. Each lookup here filters them by the RM type,
    /// both to find the initial status and to read IsFinal and AllowEdit for the current status.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new List<DocumentTypeDocumentStatusMapping>();
    private List<ProductType> _productTypes = new List<ProductType>();
    private Terminal _terminal;
    /// <summary>
    /// Series of the session terminal; PrepareNewDocument preselects it for new documents.
    /// </summary>
    private Series _terminalSeries;

    /// <summary>
    /// Raised by Cancel and when initialization fails, so whoever owns this view model can close
    /// it.
    /// </summary>
    public event Action RequestClose;
    /// <summary>
    /// Passed as Owner to every dialog and search window opened here.
    /// </summary>
    public Window Window { get; set; }

    /// <summary>
    /// Replacing this instance is how new, load and duplicate switch documents. Only a replacement
    /// refreshes the listed commands and computed properties; edits inside the model reach commands
    /// through DocumentModel_PropertyChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintPalletLabelsCommand))]
    private DocumentModel _documentModel = new DocumentModel();

    /// <summary>
    /// Destination handling units of the document's allocations. LoadDocumentAsync fills it from
    /// the database; PackLines and LineDetails add to it. Pallets created here have a null Id until
    /// saved.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<HandlingUnit> _handlingUnits = new ObservableCollection<HandlingUnit>();

    /// <summary>
    /// Statuses allowed for the RM type, in mapping SortOrder. LoadDocumentAsync may append a
    /// loaded document's status that is not in this list.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DocumentStatus> _documentStatuses = new ObservableCollection<DocumentStatus>();

    /// <summary>
    /// Locations that have stock, loaded with their Parent. LocationsView shows them grouped by
    /// that parent.
    /// </summary>
    public ObservableCollection<Location> Locations { get; } = new ObservableCollection<Location>();
    public ICollectionView LocationsView { get; set; }

    [ObservableProperty]
    private List<UOM> _uoms = new List<UOM>();

    [ObservableProperty]
    private List<Series> _series = new List<Series>();

    /// <summary>
    /// Row the line commands act on. Changing it re-evaluates RemoveLine and PackLines.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    private DocumentLineModel? _selectedLine;

    /// <summary>
    /// Comma-separated barcodes of SourceDocuments, rebuilt by SourceDocuments_CollectionChanged.
    /// </summary>
    [ObservableProperty]
    private string _sourceDocumentString = string.Empty;
    /// <summary>
    /// RF documents whose lines are attached to this RM. AttachDocument adds to it, RemoveLine
    /// drops entries, and LoadDocumentAsync rebuilds it from the lines' origin ids.
    /// </summary>
    private readonly ObservableCollection<Document> SourceDocuments = new ObservableCollection<Document>();

    [ObservableProperty]
    private bool _isClosed = false; // By default and for better display purposes

    /// <summary>
    /// Taken from the status mapping of the current document status whenever a document is
    /// prepared, duplicated or loaded.
    /// </summary>
    [ObservableProperty]
    private bool _allowEdit = false;

    [ObservableProperty]
    private string _confirmButtonBackground = string.Empty;

    public string DocumentTitle {
        get {
            // If RM is saved then show "RM" and the column code in db
            if (DocumentModel.Id.HasValue) {
                return $"{_rmDocumentType?.Description} {DocumentModel.Barcode}";
            }

            // Otherwise a new RM is being created so show "Criar RM" instead.
            return $"Criar {_rmDocumentType?.Description}";
        }
    }

    /// <summary>
    /// Set only by RefreshVisibilities.
    /// </summary>
    [ObservableProperty]
    private bool _isFinishButtonVisible = false;
    [ObservableProperty]
    private bool _isReturnButtonVisible = false;
    /// <summary>
    /// Also true when the document has no status, since a null Code differs from all three codes.
    /// </summary>
    public bool ShowConfirmButton
        => DocumentModel.DocumentStatus?.Code != "closed"
           && DocumentModel.DocumentStatus?.Code != "canceled"
           && DocumentModel.DocumentStatus?.Code != "confirmed";

    [ObservableProperty]
    private string _confirmButtonColor = string.Empty;
    /// <summary>
    /// Computed from DocumentModel, so RefreshVisibilities raises its change notification by hand.
    /// </summary>
    public bool IsCancelDocumentButtonVisible
        => DocumentModel.Id.HasValue
           && (DocumentModel.DocumentStatus?.Code == "open"
               || DocumentModel.DocumentStatus?.Code == "draft"
            );

    /// <summary>
    /// A null documentId starts a new document. The constructor returns before any data is loaded;
    /// load failures are handled inside InitializeAsync.
    /// </summary>
    public DocumentRMDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();

        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
        _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentRMDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Subscribed before any loading, so SourceDocumentString follows every change, including
        // the clear-and-refill in LoadDocumentAsync.
        SourceDocuments.CollectionChanged += SourceDocuments_CollectionChanged;

        LocationsView = CollectionViewSource.GetDefaultView(Locations);
        // Groups the locations by their Parent; RefreshLocations calls Refresh on this view after
        // refilling Locations.
        LocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

        // The task is discarded deliberately; InitializeAsync catches its own exceptions.
        _ = InitializeAsync(documentId);
    }

    /// <summary>
    /// Runs on every add, remove or clear. For example, documents with barcodes A and B give "A,
    /// B", and an empty collection gives an empty string.
    /// </summary>
    private void SourceDocuments_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        SourceDocumentString = string.Join(", ", SourceDocuments.Select(d => d.Barcode));
    }

    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        // An unsaved document has nothing to print.
        if (DocumentModel.Id == null)
        {
            return;
        }

        var documentPrintDialog = new DocumentPrintDialog(DocumentModel.Id.Value)
        {
            Owner = Window
        };
        documentPrintDialog.ShowDialog();
    }


    private bool CanPrintDocument()
    {
        return false;
    }

    [RelayCommand(CanExecute = nameof(CanPrintPalletLabels))]
    private void PrintPalletLabels()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        var palletLabelsPrintDialog = new PalletLabelsPrintDialog(DocumentModel.Id.Value)
        {
            Owner = Window
        };
        palletLabelsPrintDialog.ShowDialog();
    }

    /// <summary>
    /// Enabled once the document has an Id. It is re-evaluated whenever DocumentModel is replaced.
    /// </summary>
    private bool CanPrintPalletLabels()
    {
        if (DocumentModel.Id == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Reference data must be loaded before PrepareNewDocument or LoadDocumentAsync, which read
    /// _rmDocumentType, the mappings, Series, Locations and DocumentStatuses. Any failure, such as
    /// a missing document, is logged, shown, and followed by a close request.
    /// </summary>
    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (documentId == null)
            {
                PrepareNewDocument();
            }
            else
            {
                await LoadDocumentAsync(documentId.Value);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "DocumentRMDetailVM.InitializeAsync");

            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters: the RM type must exist before RefreshDocumentStatuses uses its Id. First
    /// throws when the RM type or the pallet type is missing. Locations, series and units do not
    /// depend on each other, so they load in parallel.
    /// </summary>
    protected async Task RefreshData()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        _rmDocumentType = documentTypes.First(t => t.Code == "RM");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();
        _productTypes = await _productTypeService.GetAllAsync();

        var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

        await RefreshDocumentStatuses();
        await RefreshTerminal();

        await Task.WhenAll(
            RefreshLocations(),
            RefreshSeries(),
            RefreshUOMs());
    }

    /// <summary>
    /// Asks for the RM mappings with DocumentStatus included, orders them by SortOrder and drops
    /// mappings without a status. The list is then replaced on the UI thread, because
    /// DocumentStatuses is an ObservableCollection bound to the view.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        string[] documentStatusIncludeProperties = new[] { "DocumentStatus" };
        var documentTypeDocumentStatusMapping = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_rmDocumentType.Id!.Value, documentStatusIncludeProperties);
        var documentStatuses = documentTypeDocumentStatusMapping
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus != null)
            .Select(dsm => dsm.DocumentStatus!)
            .ToList();

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            DocumentStatuses.Clear();

            foreach (DocumentStatus documentStatus in documentStatuses)
            {
                DocumentStatuses.Add(documentStatus);
            }
        });
    }

    /// <summary>
    /// Requires a TerminalId in the session and a terminal with a SeriesId. A missing terminal
    /// makes _terminal null, and reading its SeriesId then throws, which InitializeAsync reports.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
            _terminal = terminal!;
            var terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
            _terminalSeries = terminalSeries!;
        });
    }

    /// <summary>
    /// Remembers the selected series by Id and clears the selection. After rebuilding the list it
    /// selects the series with the same Id again, so DocumentModel.Series points at an item of the
    /// new list. If that Id is gone, the selection stays null.
    /// </summary>
    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();
            var selectedSeriesId = DocumentModel.Series?.Id;

            DocumentModel.Series = null;
            Series.Clear();

            foreach (var item in series)
            {
                Series.Add(item);
            }

            // List<T> raises no change notifications, so a new copy is assigned through the
            // generated setter; the new reference makes it raise PropertyChanged for Series.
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
            var uoms = await _uomService.GetAllAsync();

            Uoms.Clear();

            foreach (UOM uom in uoms)
            {
                Uoms.Add(uom);
            }
        });
    }


    /// <summary>
    /// The query runs before switching to the UI thread, and only the collection update runs there.
    /// The selected destination location is kept by Id in the same way as in RefreshSeries.
    /// </summary>
    protected async Task RefreshLocations()
    {
        var docLocationFilter = new LocationFilter
        {
            HasStock = true
        };
        string[] docLocationIncludeProperties = new[] { "Parent" };

        List<Location> locations = await _locationService.GetAllAsync(filter: docLocationFilter, includes: docLocationIncludeProperties);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedLocationId = DocumentModel.DestinationLocation?.Id;

            DocumentModel.DestinationLocation = null;

            Locations.Clear();

            foreach (var location in locations)
            {
                Locations.Add(location);
            }

            if (selectedLocationId != null)
            {
                DocumentModel.DestinationLocation = Locations.FirstOrDefault(l => l.Id == selectedLocationId);
            }

            // Reapplies the Parent grouping to the refilled collection.
            LocationsView.Refresh();
        });
    }
    /// <summary>
    /// Finds the RM mapping flagged IsInitial, then returns the matching entry from
    /// DocumentStatuses. Both First calls throw if either is missing.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rmDocumentType?.Id && m.IsInitial);

        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// Must follow every change of document status. Finish is hidden for closed, canceled,
    /// quality_control and finished, and stays visible when there is no status. Return shows only
    /// for finished.
    /// </summary>
    private void RefreshVisibilities()
    {
        IsFinishButtonVisible = DocumentModel.DocumentStatus?.Code != "closed" &&
                                DocumentModel.DocumentStatus?.Code != "canceled" &&
                                DocumentModel.DocumentStatus?.Code != "quality_control" &&
                                DocumentModel.DocumentStatus?.Code != "finished";

        IsReturnButtonVisible = DocumentModel.DocumentStatus?.Code == "finished";

        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// The new model is dated today, carries the RM type and the initial status, and preselects the
    /// terminal's series. Assigning it disposes the previous model through OnDocumentModelChanged.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _rmDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
            IsChanged = false
        };

        // Cleared again after construction, so the blank document starts unchanged and CanSave
        // keeps Save disabled until the user edits.
        DocumentModel.IsChanged = false;

        // The mapping of the initial status supplies IsFinal and AllowEdit. First throws if that
        // status has no RM mapping.
        var initialDocumentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings
               .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = initialDocumentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = initialDocumentTypeDocumentStatusMapping.AllowEdit;

        RefreshVisibilities();
    }

    /// <summary>
    /// Keeps header and lines but clears the Id, so the next save creates a new document.
    /// Allocations are emptied so no quantities or pallet assignments are carried over. The date
    /// becomes today and the status becomes the initial one.
    /// </summary>
    private void DuplicateDocument()
    {
        var document = DocumentModel.GetEntity();

        document.Id = null;

        foreach (var documentLine in document.DocumentLines ?? new List<DocumentLine>())
        {
            documentLine.DocumentLineAllocations = new List<DocumentLineAllocation>();
        }

        DocumentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
            IsChanged = false
        };

        DocumentModel.IsChanged = false;

        var initialDocumentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings
               .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = initialDocumentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = initialDocumentTypeDocumentStatusMapping.AllowEdit;

        RefreshVisibilities();
    }

    /// <summary>
    /// Throws when the document is not found or has no lines. The service is asked for
    /// DocumentUtil.DocumentRMIncludes.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentRMIncludes)
                       ?? throw new Exception("Documento não encontrado");

        if (document.DocumentLines == null)
        {
            throw new Exception("Documento sem linhas");
        }

        var documentModel = new DocumentModel(document);

        // Replaces the loaded series and location with the instances from the local lists that
        // have the same Id. If none matches, the value is null.
        documentModel.Series = Series.FirstOrDefault(s => s.Id == documentModel.SeriesId); //Update Series with the up to date one
        documentModel.DestinationLocation = Locations.FirstOrDefault(l => l.Id == documentModel.DestinationLocationId); //Update DestinationLocation with the up to date one

        // Reuses the local status instance with the same Id. A status missing from the list is
        // appended, so the status selector can still show it.
        if (documentModel.DocumentStatus != null)
        {
            var localDocumentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
            if (localDocumentStatus == null)
            {
                DocumentStatuses.Add(documentModel.DocumentStatus);
            }
            else
            {
                documentModel.DocumentStatus = localDocumentStatus;
            }
        }

        // Collects every destination handling unit Id across all allocations, so the units can be
        // shown next to the lines.
        var currentDestinationHanlingUnitIds = document.DocumentLines
                                                       .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                                                       .Where(dla => dla.DestinationHandlingUnitId != null)
                                                       .Select(dla => dla.DestinationHandlingUnitId!.Value)
                                                       .ToList();

        List<HandlingUnit> handlingUnits =
            await _handlingUnitService.GetByIdsAsync(currentDestinationHanlingUnitIds);

        HandlingUnits.Clear();

        foreach (var item in handlingUnits)
        {
            HandlingUnits.Add(item);
        }
        // Distinct origin ids of the lines. Lines from RF X, X and Y ask for [X, Y]. Lines with no
        // origin are ignored.
        var sourceDocumentIds = document.DocumentLines.Where(dl => dl.OriginDocumentId != null).Select(dl => dl.OriginDocumentId!.Value).Distinct().ToList();
        var sourceDocumentFilter = new DocumentFilter
        {
            Ids = sourceDocumentIds
        };
        var sourceDocuments = await _documentService.GetAllAsync(null, sourceDocumentFilter);

        SourceDocuments.Clear();
        foreach (var item in sourceDocuments)
        {
            SourceDocuments.Add(item);
        }

        // Cleared before the assignment because OnDocumentModelChanged re-evaluates SaveCommand
        // against the new model. It is cleared again after the model is hooked up.
        documentModel.IsChanged = false;
        DocumentModel = documentModel;
        DocumentModel.IsChanged = false;

        // Looks up the mapping of the loaded status, not the initial one, to set IsClosed and
        // AllowEdit. First throws if that status has no RM mapping.
        var initialDocumentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings
               .First(m => m.DocumentTypeId == _rmDocumentType?.Id
                    && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = initialDocumentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = initialDocumentTypeDocumentStatusMapping.AllowEdit;

        RefreshVisibilities();
    }

    /// <summary>
    /// Change <see cref="DocumentModel"/> and hook with changed and dispose old Model
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel? newValue)
    {
        // CanSave reads the new model's IsChanged, so Save is re-evaluated on every replacement.
        SaveCommand.NotifyCanExecuteChanged();

        if (oldValue != null)
        {
            // Unhooked before Dispose, so a replaced model can no longer drive SaveCommand or
            // AttachDocumentCommand. Any other reference to the old model points at a disposed
            // object.
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;

            oldValue?.Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
        }
    }

    /// <summary>
    /// Only two model properties affect commands here: IsChanged gates Save, and Supplier gates
    /// AttachDocument.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case nameof(DocumentModel.IsChanged):
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case nameof(DocumentModel.Supplier):
                AttachDocumentCommand.NotifyCanExecuteChanged();
                break;
        }
    }

    /// <summary>
    /// Acts only when the selected line's reference is blank. It opens an unfiltered product
    /// search, and a cancelled dialog or empty result leaves the line unchanged.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (SelectedLine == null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var productSearchWindow = new ProductSearchWindow()
            {
                Owner = Window
            };
            var showDialogResult = productSearchWindow.ShowDialog();
            if (showDialogResult == null || showDialogResult == false || productSearchWindow.Result == null)
            {
                return;
            }

            await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id!.Value);
        }
    }

    /// <summary>
    /// Returns true when the line ends with a product that matches its reference. A blank reference
    /// opens the search filtered by supplier. A reference equal to the loaded product's returns
    /// early without reloading, which keeps the chosen unit. Any other reference is looked up
    /// directly, and an unknown one returns false.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (DocumentModel.Supplier == null)
        {
            return false;
        }

        if (SelectedLine == null)
        {
            return false;
        }

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var product = SearchProduct();
            if (product == null)
            {
                return false;
            }

            await LoadProductAsync(SelectedLine, product.Id!.Value);

            return true;
        }

        if (SelectedLine.ProductReference == SelectedLine.Product?.Reference)
        {
            return true;
        }

        var producDb = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
        if (producDb == null)
        {
            return false;
        }

        await LoadProductAsync(SelectedLine, producDb.Id!.Value);

        return true;
    }

    /// <summary>
    /// Returns null without a supplier or when the search is cancelled. The search lists only the
    /// supplier's product types and excludes products already on a line, so the search cannot add
    /// the same product twice.
    /// </summary>
    protected Product? SearchProduct()
    {
        if (DocumentModel.Supplier == null)
        {
            return null;
        }

        var productTypeIds = DocumentModel.Supplier.SupplierProductTypes
                                          .Where(spt => spt.ProductTypeId != null)
                                          .Select(spt => spt.ProductTypeId!.Value)
                                          .ToList();

        var existingProductIds = DocumentModel.DocumentLines
                                              .Where(dl => dl.Product != null)
                                              .Select(dl => dl.Product!.Id!.Value)
                                              .Distinct()
                                              .ToList();

        var productSearchWindow = new ProductSearchWindow(new ProductFilter
        {
            ExcludedIds = existingProductIds,
            ProductTypeIds = productTypeIds
        })
        {
            Owner = Window
        };
        var showDialogResult = productSearchWindow.ShowDialog();
        if (showDialogResult == null || showDialogResult == false || productSearchWindow.Result == null)
        {
            return null;
        }

        return productSearchWindow.Result;
    }

    /// <summary>
    /// Throws when the product is not found. The includes bring the related data the line model
    /// reads. The sales unit is chosen after Product is assigned: the default sales unit, else the
    /// first option, else null.
    /// </summary>
    protected async Task LoadProductAsync(DocumentLineModel documentLine, Guid productId)
    {
        var includes = new[]
        {
            "EggProductionSystem",
            "ProductType",
            "ProductPackagings",
            "StockTrackingType",
            "UOM"
        };

        var product = await _productService.FindByIdAsync(productId, includes) ??
                      throw new Exception("Produto não encontrado");

        documentLine.Product = new ProductModel(product);
        documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom) ??
                                         documentLine.SalesUomOptions.FirstOrDefault();
    }

    /// <summary>
    /// Adds and selects an empty line; always returns true.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await AddLine();

        return true;
    }

    [RelayCommand]
    protected void SupplierClear()
    {
        // Clearing the supplier disables AttachDocument through DocumentModel_PropertyChanged.
        DocumentModel.Supplier = null;
    }

    /// <summary>
    /// Lists only active suppliers and includes SupplierProductTypes, which SearchProduct needs for
    /// its product type filter. Returns null when cancelled.
    /// </summary>
    protected Supplier? ShowSupplierSearchWindow()
    {
        var supplierIncludeProperties = new[] { "SupplierProductTypes" };
        var supplierFilter = new SupplierFilter
        {
            IsActive = true,
        };
        var supplierSearchWindow = new SupplierSearchWindow(supplierFilter, supplierIncludeProperties, singleActiveFilter: true)
        {
            Owner = Window
        };
        var showDialogResult = supplierSearchWindow.ShowDialog();
        if (showDialogResult == null || showDialogResult == false || supplierSearchWindow.Result == null)
        {
            return null;
        }

        return supplierSearchWindow.Result;
    }

    [RelayCommand]
    protected void SupplierSearch()
    {
        var supplier = ShowSupplierSearchWindow();
        if (supplier == null)
        {
            return;
        }

        DocumentModel.Supplier = supplier;
    }

    /// <summary>
    /// Maps each origin RF document Id to the origin line ids already on this RM. For example, two
    /// lines from RF X give X → [l1, l2]. The map goes to the search window with the series and
    /// supplier.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAttachDocument))]
    public async Task AttachDocument()
    {
        var currentDocumentLineIds = new Dictionary<Guid, List<Guid>>();
        foreach (var line in DocumentModel.DocumentLines)
        {
            if (line.OriginDocumentId != null && line.OriginDocumentLineId != null)
            {
                if (!currentDocumentLineIds.ContainsKey(line.OriginDocumentId.Value))
                {
                    currentDocumentLineIds.Add(line.OriginDocumentId.Value, new List<Guid>());
                }

                currentDocumentLineIds[line.OriginDocumentId.Value].Add(line.OriginDocumentLineId!.Value);
            }
        }

        // The supplier is guaranteed by CanAttachDocument. A document without a series throws
        // here.
        var seriesId = DocumentModel.Series!.Id!.Value;
        var supplierId = DocumentModel.Supplier!.Id!.Value; 
        var documentRFSearchWindow = new DocumentRFSearchWindow(seriesId, supplierId, currentDocumentLineIds) { Owner = Window };
        var showDialogResult = documentRFSearchWindow.ShowDialog();
        if (showDialogResult != true)
        {
            return;
        }

        var document = documentRFSearchWindow.Result;

        if (document == null || document.DocumentLines == null)
        {
            return;
        }

        // Remembers which RF lines were picked, then reloads the full document with the related
        // data the new lines need. Only the picked lines are used afterwards.
        var documentLineIds = document.DocumentLines.Select(dl => dl.Id).ToList();
        document = await _documentService.FindByIdAsync(document.Id!.Value, new string[]
        {
            "DocumentLines.Product",
            "DocumentLines.Product.ProductType",
            "DocumentLines.Product.StockTrackingType",
            "DocumentLines.UOM",
            "DocumentLines.DocumentLineAllocations",
            "DocumentLines.DocumentLineAllocations.Lot",
            "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit",
            "DocumentLines.DocumentLineAllocations.UOM",
        });

        if (document == null || document.DocumentLines == null)
        {
            return;
        }

        var newDocumentLinesEnumerable = document.DocumentLines.Where(dl => documentLineIds.Contains(dl.Id));
        // The first attachment from an RF adds a text header, "Referente ao documento <barcode>",
        // and appends the lines after it. Later attachments insert after the last line from that
        // RF, so its lines stay together. For example, with [T(X), a(X), b(X), c(Y)], new X lines
        // go in at index 3, before c(Y).
        var hasRFTitle = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == document.Id && l.DocumentLineType == DocumentLineType.Text) != null;
        var insertIndex = DocumentModel.DocumentLines.Count;
        if (!hasRFTitle)
        {
            DocumentModel.DocumentLines.Add(new DocumentLineModel {
                DocumentLineType = DocumentLineType.Text,
                Description = $"Referente ao documento {document.Barcode}",
                OriginDocument = document
            });
            insertIndex = DocumentModel.DocumentLines.Count;
        }
        else
        {
            var lastRFLine = DocumentModel.DocumentLines.LastOrDefault(l => l.OriginDocumentId == document.Id);
            if (lastRFLine != null)
            {
                insertIndex = DocumentModel.DocumentLines.IndexOf(lastRFLine) + 1;
            }
        }

        foreach (var documentLine in newDocumentLinesEnumerable)
        {
            // Skips RF lines already attached, matched by OriginDocumentLineId.
            if (DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentLineId == documentLine.Id) == null)
            {
                // The RF quantity becomes OrderedQuantity and Quantity starts at zero. Origin
                // references are kept, while Id and LineNumber are cleared so the line is saved as
                // new.
                documentLine.OrderedQuantity = documentLine.Quantity;
                documentLine.Quantity = 0;
                documentLine.OriginDocumentId = document.Id;
                documentLine.OriginDocumentLineNumber = documentLine.LineNumber;
                documentLine.LineNumber = 0;
                documentLine.OriginDocumentLineId = documentLine.Id;
                documentLine.Id = null;

                DocumentModel.DocumentLines.Insert(insertIndex, new DocumentLineModel(documentLine));
                insertIndex++;
            }
        }

        // Selects the last line of the whole list, which is not necessarily one just inserted.
        SelectedLine = DocumentModel.DocumentLines.LastOrDefault();
        // Each RF document is added to SourceDocuments only once.
        if (SourceDocuments.FirstOrDefault(d => d.Id == document.Id) == null)
        {
            SourceDocuments.Add(document);
        }

        await Task.CompletedTask;
    }

    protected bool CanAttachDocument() => DocumentModel.Supplier != null;


    /// <summary>
    /// The dialog edits a clone of the line's entity, so cancelling leaves the original line
    /// untouched. Handling units the dialog adds to the passed list are merged back into
    /// HandlingUnits.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel selectedLineModel)
    {
        if (selectedLineModel == null)
        {
            return;
        }

        var selectedLine = selectedLineModel.GetEntity().GetClone();
        var handlingUnits = HandlingUnits.ToList();
        var documentLineDetailDialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, selectedLine, handlingUnits)
        {
            Owner = Window
        };
        var showDialogResult = documentLineDetailDialog.ShowDialog();
        if (showDialogResult == null || showDialogResult == false || documentLineDetailDialog.Result == null)
        {
            return;
        }

        // Skips the update if the line left the list while the dialog was open.
        var index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
        if (index < 0)
        {
            return;
        }

        foreach (var handlingUnit in handlingUnits)
        {
            if (!HandlingUnits.Contains(handlingUnit))
            {
                HandlingUnits.Add(handlingUnit);
            }
        }

        // Replaces the line at the same position with a model built from the dialog result,
        // recalculating its quantity.
        var localDocumentLine = new DocumentLineModel(documentLineDetailDialog.Result);
        localDocumentLine.RecalculateQuantity();

        DocumentModel.DocumentLines.RemoveAt(index);
        DocumentModel.DocumentLines.Insert(index, localDocumentLine);
    }

    [RelayCommand]
    public async Task AddLine()
    {
        var documentLine = new DocumentLineModel();

        DocumentModel.DocumentLines.Add(documentLine);

        SelectedLine = documentLine;

        await Task.CompletedTask;
    }

    /// <summary>
    /// Packs every allocation of every line that has no destination handling unit, not just the
    /// selected line. All of them go onto one new pallet.
    /// </summary>
    [RelayCommand]
    public void PackLines()
    {
        var selectedLines = DocumentModel.DocumentLines
                                         .SelectMany(dl => dl.DocumentLineAllocations)
                                         .Where(dla => dla.DestinationHandlingUnit == null)
                                         .ToList();
        if (selectedLines.Count == 0)
        {
            _messageDialogService.ShowError("Não existem items para paletizar", "Erro Validação");
            return;
        }

        // Next counter is the highest Counter among unsaved pallets (null Id) plus one, or 1 when
        // there are none. Counters 1 and 2 give 3 and identifier "PAL0003". D4 pads to at least
        // four digits, so 12345 gives "PAL12345".
        var lastCounter = HandlingUnits
                          .Where(hu => hu.Id == null)
                          .Select(hu => (int?)hu.Counter)
                          .Max().GetValueOrDefault() + 1;
        var newHandlingUnit = new HandlingUnit
        {
            HandlingUnitTypeId = _palletHandlingUnitType.Id,
            Counter = lastCounter,
            HandlingUnitIdentifier = $"PAL{lastCounter:D4}"
        };
        HandlingUnits.Add(newHandlingUnit);

        foreach (var selectedLine in selectedLines)
        {
            selectedLine.DestinationHandlingUnit = newHandlingUnit;
        }
    }


    /// <summary>
    /// True when any allocation on any line still lacks a destination handling unit.
    /// </summary>
    private bool CanPackLines()
    {
        var canPackLines =
        DocumentModel.DocumentLines
                     .SelectMany(dl => dl.DocumentLineAllocations)
                     .Any(dla => dla.DestinationHandlingUnit == null);
        return canPackLines;
    }


    /// <summary>
    /// Line type and origin are captured before removal. Removing an RF header text line removes
    /// every line from that RF and drops the RF from SourceDocuments. Removing the last non-text
    /// line of an RF also removes its leftover header and drops the RF.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (SelectedLine == null)
        {
            return;
        }

        var selectedIdx = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        var lineType = SelectedLine.DocumentLineType;
        var originDocumentId = SelectedLine.OriginDocumentId;

        DocumentModel.DocumentLines.Remove(SelectedLine);
        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }

        if (originDocumentId != null)
        {
            if (lineType == DocumentLineType.Text)
            {
                var documentLines = DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList();
                foreach (var documentLine in documentLines)
                {
                    DocumentModel.DocumentLines.Remove(documentLine);
                }

                var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                if (sourceDocument != null)
                {
                    SourceDocuments.Remove(sourceDocument);
                }
            }
            else
            {
                var existsLineText = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType == DocumentLineType.Text) != null;
                var existsLine = DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType != DocumentLineType.Text).Any();
                if (existsLineText && !existsLine)
                {
                    var documentTextLines = DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList();
                    foreach (var documentLine in documentTextLines)
                    {
                        DocumentModel.DocumentLines.Remove(documentLine);
                    }

                    var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                    if (sourceDocument != null)
                    {
                        SourceDocuments.Remove(sourceDocument);
                    }
                }
            }
        }

        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }

        // Keeps the selection at the same position, clamped to the end. Removing index 4 of 5
        // lines leaves 4 lines and selects index 3.
        var newSelectedIdx = Math.Min(selectedIdx, DocumentModel.DocumentLines.Count - 1);
        SelectedLine = DocumentModel.DocumentLines[newSelectedIdx];
    }

    /// <summary>
    /// Re-evaluated through the SelectedLine change notification.
    /// </summary>
    private bool CanRemoveLine()
    {
        bool canRemove = SelectedLine != null;

        return canRemove;
    }

    [RelayCommand]
    public static async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason and returns false when the document is invalid.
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
    /// Returns true only after a successful save and reload. Commands that pass a status call this
    /// method directly, so CanSave does not gate them.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task<bool> Save(DocumentStatus? newDocumentStatus = null)
    {
        // The header destination location is written into every allocation before saving,
        // including a null one.
        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }

        // Works on a clone, so the status override and line filter below do not touch
        // DocumentModel.
        var document = DocumentModel.GetEntity().GetClone();

        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }
        
        // Drops lines with no product, such as blank rows from AddLine, but keeps text and
        // observation lines.
        document.DocumentLines = document.DocumentLines
                                         .Where(dl =>
                                               dl.DocumentLineType == DocumentLineType.Text ||
                                               dl.DocumentLineType == DocumentLineType.Observation ||
                                               dl.Product != null).ToList();
        if (!Validate(document))
        {
            return false;
        }

        // Asks for confirmation when finishing with any line whose ordered quantity exceeds its
        // allocated total. For example, ordered 10 with allocations 4 and 3 sums to 7 and triggers
        // the question; lines with ordered quantity 0 never do.
        if (document.DocumentStatus!.Code == "finished")
        {           
            var result = document.DocumentLines
                .Any(dl =>
                    dl.OrderedQuantity > 0 && dl.OrderedQuantity > (dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>()).Sum(dla => dla.Quantity));
            if (result)
            {
                var question = $"Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?";
                var dialogResult = _messageDialogService.Show(question, "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning);
                if (dialogResult == MessageDialogResult.No)
                {
                    return false;
                }
            }
        }

        var successMessage = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var documentId = await _documentService.SaveDocumentAsync(document);

            // Reloading by the returned Id shows the stored state: lines, handling units and
            // source documents. It also leaves IsChanged false.
            await LoadDocumentAsync(documentId);

            _toastManager.Show(successMessage, "Successo", "WindowArea");

            return true;
        }
        catch (Exception ex)
        {
            // Collects the message of each exception in the InnerException chain, one per line.
            StringBuilder stringBuilder = new StringBuilder();
            while (ex is not null)
            {
                stringBuilder.AppendLine(ex.Message);
                ex = ex.InnerException;
            }

            _messageDialogService.ShowError("Erro: " + stringBuilder?.ToString(), "Erro");

            return false;
        }
    }

    protected bool CanSave()
    {
        // Save is enabled only while the model reports unsaved changes.
        return DocumentModel.IsChanged;
    }

    [RelayCommand]
    public static async Task SaveAndQualityControl()
    {
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task SaveAndFinish()
    {
        // First throws if "finished" is not among the RM statuses.
        var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// Only Yes proceeds; No and Cancel both abort. Saving with the canceled status also saves any
    /// pending edits.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        var confirmResult = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Warning);
        if (confirmResult != MessageDialogResult.Yes)
        {
            return;
        }

        var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// Allows cancelling from draft, open or confirmed; any other status, or none, disables it.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus == null)
        {
            return false;
        }

        List<string> validDocumentStatusCodes = new()
        {
            "draft",
            "open",
            "confirmed"
        };
        if (!validDocumentStatusCodes.Contains(DocumentModel.DocumentStatus.Code))
        {
            return false;
        }

        return true;
    }

    [RelayCommand]
    private void New()
    {
        // Unsaved changes of the current document are dropped without a prompt.
        PrepareNewDocument();
    }

    private bool CanDuplicate() => DocumentModel.Id != null;

    public bool IsEditMode => DocumentModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateDocument();
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (DocumentModel.Id == null)
        {
            return;
        }

        var confirmResult = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNoCancel, MessageDialogIcon.Warning);
        if (confirmResult != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id!.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id!.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", icon: MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Requires a saved document that is not already canceled.
    /// </summary>
    protected bool CanDelete()
    {
        if (DocumentModel.Id == null)
        {
            return false;
        }

        if (DocumentModel.DocumentStatus?.Code == "canceled")
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Navigation stays within the RM type and the document's current series. Nothing is reloaded
    /// when the result is missing or is the document already shown.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_rmDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetFirstAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        var id = DocumentModel.Id;
        if (id == null)
        {
            return;
        }

        if (_rmDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetNextAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, id.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        var id = DocumentModel.Id;
        if (id == null)
        {
            return;
        }

        if (_rmDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetPreviousAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, id.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        if (_rmDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        var document = await _documentService.GetLastAsync(_rmDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(document.Id!.Value);
    }

    [RelayCommand]
    private async Task Return()
    {
        if (_rmDocumentType == null || DocumentModel.Series == null)
        {
            return;
        }

        if (!IsClosed)
        {
            return;
        }

        var returnDialog = new DocumentRMReturnDialog(DocumentModel.GetEntity()) { Owner = Window };
        returnDialog.ShowDialog();

        await Task.CompletedTask;
    }
}
