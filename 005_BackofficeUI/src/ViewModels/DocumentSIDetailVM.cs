/*
 * Backs a WPF detail window for documents of the type coded "SI": it creates, loads, edits, saves,
 * cancels and steps through them within a series. The constructor resolves each service from the
 * service locator and starts InitializeAsync without awaiting it. That loads reference data first
 * (document type, status mappings, pallet type, statuses, terminal series, locations, series,
 * units) and only then builds a blank document or loads a stored one, because both paths look up
 * those cached lists. Lines can be copied from supplier documents under one header line per origin
 * document, packed onto new pallets, and on Save are turned back into an entity, validated, stored
 * and reloaded.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;


public partial class DocumentSIDetailVM : ObservableObject
{

    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    /// <summary>
    /// Created inline rather than resolved; Validate runs it on the entity built by Save before
    /// anything is sent to the document service.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();

    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly ILocationService _locationService;
    private readonly ILogger<DocumentSIDetailVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;

    /// <summary>
    /// Resolved in RefreshData from the type coded "SI"; the title, the status list, new and
    /// duplicated documents and the navigation commands all read it.
    /// </summary>
    private DocumentType? _siDocumentType;
    /// <summary>
    /// Pallet type that PackLines stamps on each handling unit it creates; resolved once in
    /// RefreshData, which throws when no type has the pallet code.
    /// </summary>
    private HandlingUnitType? _palletHandlingUnitType;
    /// <summary>
    /// Terminal of the current session and its series, loaded by RefreshTerminal;
    /// PrepareNewDocument uses the series Id to preselect the series of a new document.
    /// </summary>
    private Terminal? _terminal;
    private Series? _terminalSeries;

    /// <summary>
    /// All type-to-status mappings, kept for GetInitialDocumentStatus (IsInitial) and for
    /// LoadDocumentAsync, which sets IsClosed from the IsFinal flag of the loaded status.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
    /// <summary>
    /// Raised when initialization fails and by Cancel; the code that owns the window is expected to
    /// close it.
    /// </summary>
    public event Action? RequestClose;

    /// <summary>
    /// Owner of every modal dialog opened here (supplier, product, origin document and line detail
    /// searches).
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Only replacing the whole model (new, load, duplicate) re-queries Duplicate, Delete and
    /// AttachDocument and refreshes DocumentTitle and IsEditMode. Property changes inside the same
    /// model do not raise these; Supplier changes alone re-query AttachDocument through
    /// DocumentModel_PropertyChanged.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(AttachDocumentCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    public partial DocumentModel DocumentModel { get; set; } = new();


    /// <summary>
    /// Destination handling units of the loaded document plus pallets made by PackLines, which have
    /// no Id until saved. A copy is handed to the line detail dialog and new entries are merged
    /// back.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<HandlingUnit> HandlingUnits { get; set; } = new();

    /// <summary>
    /// Filled in place by RefreshDocumentStatuses; LoadDocumentAsync may append the loaded
    /// document's own status when it is not one of the selectable ones, so the selector can still
    /// show it.
    /// </summary>
    [ObservableProperty]
    public partial ObservableCollection<DocumentStatus> DocumentStatuses { get; set; } = new();

    /// <summary>
    /// Locations, Uoms and Series are plain lists, so their refresh methods end by assigning a new
    /// list to raise a change notification for bindings.
    /// </summary>
    [ObservableProperty]
    public partial List<Location> Locations { get; set; } = new();

    [ObservableProperty]
    public partial List<UOM> Uoms { get; set; } = new();

    [ObservableProperty]
    public partial List<Series> Series { get; set; } = new();

    /// <summary>
    /// Changing the selection re-queries RemoveLine and PackLines.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
    public partial DocumentLineModel? SelectedLine { get; set; }

    /// <summary>
    /// Derived text; SourceDocuments_CollectionChanged rewrites it on every change to
    /// SourceDocuments.
    /// </summary>
    [ObservableProperty]
    public partial string SourceDocumentString { get; set; } = string.Empty;

    /// <summary>
    /// Origin documents whose lines were copied in, one entry per document Id; AttachDocument adds,
    /// RemoveLine drops and LoadDocumentAsync rebuilds it.
    /// </summary>
    private readonly ObservableCollection<Document> SourceDocuments = new();

    /// <summary>
    /// True when the loaded status is final for the SI type; passed to the line detail dialog. New
    /// and duplicated documents reset it to false.
    /// </summary>
    [ObservableProperty]
    public partial bool IsClosed { get; set; }

    /// <summary>
    /// Set by any property change on the current model; re-queries the Save command.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    public partial bool HasChanges { get; set; }

    [ObservableProperty]
    public partial string ConfirmButtonBackground { get; set; } = string.Empty;

    /// <summary>
    /// Set by RefreshProductPackaginColumnVisibility whenever products are loaded, lines are
    /// duplicated or a document is loaded.
    /// </summary>
    [ObservableProperty]
    public partial bool IsProductPackaginColumnVisible { get; set; }


    /// <summary>
    /// Saved documents show the type description and barcode, for example "Entrada 0001" when those
    /// are the stored values. Unsaved ones show "Criar " plus the description; with no type loaded
    /// yet the description adds nothing.
    /// </summary>
    public string DocumentTitle
    {
        get
        {
            if (DocumentModel.Id.HasValue)
            {
                return _siDocumentType?.Description + " " + DocumentModel.Barcode;
            }
            return "Criar " + _siDocumentType?.Description;
        }
    }

    [ObservableProperty]
    public partial bool IsFinishButtonVisible { get; set; }

    /// <summary>
    /// True when the status is null or its code is none of closed, canceled or confirmed; the
    /// getter raises no change notification of its own.
    /// </summary>
    public bool ShowConfirmButton
    {
        get {
            return
                DocumentModel.DocumentStatus?.Code != "closed" &&
                DocumentModel.DocumentStatus?.Code != "canceled" &&
                DocumentModel.DocumentStatus?.Code != "confirmed";
        }
    }

    [ObservableProperty]
    public partial string ConfirmButtonColor { get; set; } = string.Empty;


    /// <summary>
    /// A null Id opens a blank document, otherwise that document is loaded. The collection handler
    /// is attached before InitializeAsync starts so that source documents filled during loading
    /// update SourceDocumentString.
    /// </summary>
    public DocumentSIDetailVM(Guid? documentId = null)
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
        _logger = ServiceLocator.GetRequiredService<ILogger<DocumentSIDetailVM>>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();

        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        SourceDocuments.CollectionChanged += SourceDocuments_CollectionChanged;

        _ = InitializeAsync(documentId);
    }

    /// <summary>
    /// Joins barcodes in collection order, for example "A1" and "B2" give "A1, B2"; an empty
    /// collection gives an empty string.
    /// </summary>
    private void SourceDocuments_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        SourceDocumentString = String.Join(", ", SourceDocuments.Select(d => d.Barcode));
    }

    /// <summary>
    /// Runs unawaited from the constructor, so any failure in reference data or loading is caught
    /// here: logged, shown in a dialog, and then RequestClose is raised.
    /// </summary>
    private async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (!documentId.HasValue)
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
            _logger.LogError(ex, $"{nameof(DocumentSIDetailVM)}.{nameof(InitializeAsync)}");
            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters: the SI type must exist before statuses are read by its Id, and the terminal
    /// series before PrepareNewDocument. Locations, series and units are independent, so they run
    /// together. The First calls throw when the SI type or the pallet type is missing, which
    /// InitializeAsync catches.
    /// </summary>
    protected async Task RefreshData()
    {
        List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
        _siDocumentType = documentTypes.First(t => t.Code == "SI");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();


        List<HandlingUnitType> handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
        _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);


        await RefreshDocumentStatuses();

        await RefreshTerminal();

        await Task.WhenAll(
            RefreshLocations(),
            RefreshSeries(),
            RefreshUOMs()
        );
    }


    /// <summary>
    /// Keeps mappings of the SI type in SortOrder, skips those without a loaded status or with
    /// CanBeSelected false, and refills the existing collection in place so bound controls keep the
    /// same instance.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var loadOptions = new[] { Document.Includes.DocumentStatus };
            var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_siDocumentType!.Id!.Value, loadOptions);

            var documentStatuses = documentTypeDocumentStatusMappings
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
    /// Requires a terminal Id in the session and a series Id on that terminal; both are read with
    /// null-forgiving Value.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        });
    }

    /// <summary>
    /// Clears the current series selection, refills the list, then points DocumentModel.Series back
    /// to the entry with the same Id from the refreshed list, so the selection is an object held in
    /// the bound list.
    /// </summary>
    protected async Task RefreshSeries()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();
            var selectedSeriesId = DocumentModel.Series?.Id;

            DocumentModel.Series = null;

            Series.Clear();
            foreach (var s in series)
            {
                Series.Add(s);
            }

            // List mutations raise no notifications, so assigning a copy makes the generated
            // setter announce the change.
            Series = [.. Series];

            if (selectedSeriesId is not null)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    /// <summary>
    /// Same clear, refill and reassign pattern as RefreshSeries, without a selection to restore.
    /// </summary>
    protected async Task RefreshUOMs()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var uoms = await _uomService.GetAllAsync();
            Uoms.Clear();
            foreach (var uom in uoms)
            {
                Uoms.Add(uom);
            }

            Uoms = [.. Uoms];
        });
    }

    /// <summary>
    /// Offers only locations that hold stock (HasStock filter) and restores the destination
    /// selection by Id, as RefreshSeries does for series.
    /// </summary>
    protected async Task RefreshLocations()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var selectedLocationId = DocumentModel.DestinationLocation?.Id;

            DocumentModel.DestinationLocation = null;

            var filter = new LocationFilter()
            {
                HasStock = true
            };
            var locations = await _locationService.GetAllAsync(filter: filter);

            Locations.Clear();
            foreach (var location in locations)
            {
                Locations.Add(location);
            }

            Locations = [.. Locations];

            if (selectedLocationId is not null)
            {
                DocumentModel.DestinationLocation = Locations.FirstOrDefault(l => l.Id == selectedLocationId);
            }
        });
    }

    /// <summary>
    /// Finds the SI mapping flagged IsInitial and returns the matching entry from DocumentStatuses.
    /// Either First throws when there is no such mapping, or when that status is not among the
    /// selectable ones.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _siDocumentType?.Id && m.IsInitial);
        return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// The finish button stays visible for a null status, and hides for closed, canceled,
    /// quality_control and finished codes.
    /// </summary>
    private void RefreshVisibilities()
    {
        IsFinishButtonVisible =
            DocumentModel.DocumentStatus?.Code != "closed" &&
            DocumentModel.DocumentStatus?.Code != "canceled" &&
            DocumentModel.DocumentStatus?.Code != "quality_control" &&
            DocumentModel.DocumentStatus?.Code != "finished"
            ;
    }

    /// <summary>
    /// Shows the packaging column as soon as any line's product has the product type coded
    /// "packagedegg".
    /// </summary>
    private void RefreshProductPackaginColumnVisibility()
    {
        IsProductPackaginColumnVisible = DocumentModel.DocumentLines.Any(dl => dl.Product?.ProductType?.Code == "packagedegg");
    }



    /// <summary>
    /// Builds a blank document dated today with the SI type, its initial status and the terminal's
    /// series. The PropertyChanged subscription comes after the initializer, so these starting
    /// values do not set HasChanges.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _siDocumentType!,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
        };
        SourceDocuments.Clear();
        HandlingUnits.Clear();
        IsClosed = false;
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        RefreshVisibilities();
    }

    /// <summary>
    /// Copies the current entity as a new document: clearing Id makes Save create it, and clearing
    /// each line's allocations keeps lots and handling units from being carried over. Date and
    /// status restart as for a new document, while lines, series and supplier are kept.
    /// </summary>
    private void DuplicateDocument()
    {
        var documentClone = DocumentModel.GetEntity();
        documentClone.Id = null;
        foreach (var documentLine in documentClone.DocumentLines ?? new List<DocumentLine>())
        {
            documentLine.DocumentLineAllocations = new List<DocumentLineAllocation>();
        }

        DocumentModel = new DocumentModel(documentClone)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
        };
        IsClosed = false;
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

        RefreshProductPackaginColumnVisibility();
        RefreshVisibilities();
    }

    /// <summary>
    /// Loads the document with every navigation the lines, allocations, products and packagings
    /// need. It then re-links series, location and status to the cached lists, and rebuilds
    /// handling units and source documents. Requires RefreshData to have run first.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {

        var loadOptions = new[]
        {
            Document.Includes.DocumentType,
            Document.Includes.DocumentStatus,
            Document.Includes.DestinationLocation,
            Document.Includes.OriginLocation,
            Document.Includes.Supplier,

            Document.Includes.DocumentLines,
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}.{nameof(Product.ProductPackagings)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}.{nameof(Product.ProductType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}.{nameof(Product.StockTrackingType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.ProductPackaging)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.UOM)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.OriginHandlingUnit)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.OriginLocation)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Product)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Product)}.{nameof(Product.ProductType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Product)}.{nameof(Product.StockTrackingType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.UOM)}"
        };
        var document = await _documentService.FindByIdAsync(documentId, loadOptions);
        // Both failures throw; from InitializeAsync they end up in its catch and close the window.
        if (document == null)
            throw new Exception("Documento não encontrado");
        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        DocumentModel = new DocumentModel(document);
        // The entity's own series and location objects are swapped for entries with the same Id
        // from the bound lists, so the combo boxes can show them.
        DocumentModel.Series = Series!.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);
        DocumentModel.DestinationLocation = Locations!.FirstOrDefault(l => l.Id == DocumentModel.DestinationLocationId);

        // A status that is not selectable is appended to the list so it can still be displayed;
        // otherwise the model takes the list's instance with the same Id.
        if (DocumentModel.DocumentStatus != null)
        {
            var documentStatus = DocumentStatuses!.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            if (documentStatus == null)
            {
                DocumentStatuses!.Add(DocumentModel.DocumentStatus);
            }
            else
            {
                DocumentModel.DocumentStatus = documentStatus;
            }
        }






        // Collects destination handling-unit Ids across all allocations; a pallet used by several
        // allocations appears once per allocation in this list.
        var handlingUnitIds = document.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
            .Where(dla => dla.DestinationHandlingUnitId.HasValue)
            .Select(dla => dla.DestinationHandlingUnitId!.Value)
            .ToList();
        var handlingUnits = await this._handlingUnitService.GetByIdsAsync(handlingUnitIds);

        HandlingUnits.Clear();
        foreach (var handlingUnit in handlingUnits)
        {
            HandlingUnits.Add(handlingUnit);
        }



        // Each distinct origin document is fetched once, so SourceDocuments holds one entry per
        // document, and SourceDocumentString is rebuilt as they are added.
        var documentIds = document.DocumentLines.Where(dl => dl.OriginDocumentId != null).Select(dl => dl.OriginDocumentId!.Value).Distinct().ToList();
        var documenFilter = new DocumentFilter
        {
            Ids = documentIds
        };
        var sourceDocuments = await _documentService.GetAllAsync(filter: documenFilter);

        SourceDocuments.Clear();
        foreach (var sourceDocument in sourceDocuments)
        {
            SourceDocuments.Add(sourceDocument);
        }



        // Finds the mapping for the loaded status, not the initial one, and throws when the SI
        // type has no mapping for it.
        var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _siDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = initialDocumentStatusMapping.IsFinal;

        // Subscribed last so that re-linking series, location and status above does not count as a
        // user change.
        DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

        RefreshProductPackaginColumnVisibility();
        RefreshVisibilities();
    }

    /// <summary>
    /// Any property change on the model counts as an edit; a Supplier change also re-queries
    /// AttachDocument, which needs a supplier.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        HasChanges = true;

        if (e.PropertyName == nameof(DocumentModel.Supplier))
        {
            this.AttachDocumentCommand.NotifyCanExecuteChanged();
        }
    }

    // The supplier that AttachDocument needs, picked as the RF document does.
    [RelayCommand]
    protected void SupplierSearch()
    {
        // Opens a modal search over active suppliers with their product types loaded; cancelling
        // or an empty result leaves the current supplier unchanged.
        SupplierSearchWindow supplierSearchWindow = new(new SupplierFilter { IsActive = true }, ["SupplierProductTypes"], true)
        {
            Owner = Window
        };
        if (supplierSearchWindow.ShowDialog() is not true || supplierSearchWindow.Result == null)
            return;

        DocumentModel.Supplier = supplierSearchWindow.Result;
    }

    [RelayCommand]
    protected void SupplierClear()
    {
        // Clearing the supplier disables AttachDocument through DocumentModel_PropertyChanged.
        DocumentModel.Supplier = null;
    }

    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (this.SelectedLine is null)
            return;

        if (String.IsNullOrWhiteSpace(this.SelectedLine!.ProductReference))
        {
            var dialog = new ProductSearchWindow { Owner = Window!};
            if (dialog.ShowDialog() is not true || dialog.Result is null)
            {
                return;
            }

            await LoadProduct(this.SelectedLine!, dialog.Result!.Id!.Value);
        }
    }


    /// <summary>
    /// Returns true when the line ends up with a product matching its reference: picked in the
    /// search dialog, unchanged, or found by reference. Returns false when no line is selected, the
    /// dialog is cancelled, or the reference is unknown.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    {
        if (this.SelectedLine is null)
            return false;

        if (String.IsNullOrWhiteSpace(this.SelectedLine.ProductReference))
        {
            var dialog = new ProductSearchWindow { Owner = Window! };
            if (dialog.ShowDialog() is not true || dialog.Result is null)
            {
                return false;
            }

            await LoadProduct(this.SelectedLine, dialog.Result!.Id!.Value);

            return true;
        }

        // A typed reference equal to the current product's reference, for example "OV12" on a line
        // already holding product "OV12", needs no lookup. A line without a product compares
        // against an empty string, so any text typed there goes to the lookup.
        if (this.SelectedLine!.ProductReference == (this.SelectedLine!.Product?.Reference ?? ""))
        {
            return true;
        }



        var product = await _productService.FindByReferenceAsync(this.SelectedLine!.ProductReference!);
        if (product is null)
        {
            return false;
        }

        await LoadProduct(this.SelectedLine!, product.Id!.Value);

        return true;
    }


    /// <summary>
    /// Fetches the product with its type, packagings, tracking type and unit, and throws when it
    /// does not exist. Replaces the line's product and resets the quantity, which defaults to 0.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId, Decimal quantity = 0, string vendorLot = "")
    {
        var loadOptions = new[]
        {
            Product.Includes.EggProductionSystem,
            Product.Includes.ProductType,
            Product.Includes.ProductPackagings,
            Product.Includes.StockTrackingType,
            Product.Includes.UOM,
        };
        var product = await this._productService.FindByIdAsync(productId, loadOptions)
                      ?? throw new Exception("Produto não encontrado");
        documentLine.Product = new ProductModel(product);
        documentLine.Quantity = quantity;

        RefreshProductPackaginColumnVisibility();
    }


    /// <summary>
    /// Called at the end of a line: appends a blank selected line and always reports success.
    /// </summary>
    public async Task<bool> OnEndOfLine()
    {
        await this.AddLine();
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanAttachDocument))]
    public async Task AttachDocument()
    {
        var supplierDocumentLineIds = new Dictionary<Guid, List<Guid>>();
        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            if (documentLine.OriginDocumentId != null && documentLine.OriginDocumentLineId != null)
            {
                if (!supplierDocumentLineIds.ContainsKey(documentLine.OriginDocumentId.Value))
                    supplierDocumentLineIds.Add(documentLine.OriginDocumentId.Value, new List<Guid>());

                supplierDocumentLineIds[documentLine.OriginDocumentId.Value].Add(
                    documentLine.OriginDocumentLineId.Value
                );
            }
        }

        var findDocumentsDialog = new DocumentRFSearchWindow(DocumentModel.Series!.Id!.Value, DocumentModel.Supplier!.Id!.Value, supplierDocumentLineIds) { Owner = Window! };
        var dialogResult = findDocumentsDialog.ShowDialog();
        if (dialogResult is not true || findDocumentsDialog.Result is null)
            return;

        var findDocument = findDocumentsDialog.Result;
        if (findDocument == null || findDocument.DocumentLines == null)
            return;

        // The dialog's document defines which lines were picked, but it is reloaded by Id below
        // with products, units and allocations, so only those Ids are kept.
        var documentLineIds = findDocument.DocumentLines.Select(dl => dl.Id).ToList();

        string[] loadOptions =
        {
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}.{nameof(DocumentLine.Product.ProductType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.Product)}.{nameof(DocumentLine.Product.StockTrackingType)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.UOM)}",

            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}",

            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.Lot)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.DestinationHandlingUnit)}",
            $"{Document.Includes.DocumentLines}.{nameof(DocumentLine.DocumentLineAllocations)}.{nameof(DocumentLineAllocation.UOM)}",

        };
        findDocument = await this._documentService.FindByIdAsync(findDocument.Id!.Value, loadOptions);
        if (findDocument == null || findDocument.DocumentLines == null)
            return;

        var selectedDocumentLines = findDocument.DocumentLines.Where(dl => documentLineIds.Contains(dl.Id));



        // New origin documents get a header line at the end, with children inserted after it. For
        // a known document, children go after its last line: with [headerX, X1, B], new X lines
        // are inserted at index 2, before B.
        var parentDocumentLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == findDocument.Id && l.DocumentLineType == DocumentLineType.Document);
        var documentLineIndex = DocumentModel.DocumentLines.Count;
        if (parentDocumentLine == null)
        {
            DocumentModel.DocumentLines.Add(new DocumentLineModel
            {
                DocumentLineType = DocumentLineType.Document,
                Description = "Referente ao documento " + findDocument.Barcode,
                OriginDocument = findDocument
            });
            documentLineIndex = DocumentModel.DocumentLines.Count;
        }
        else
        {
            var lastChildDocumentLine = DocumentModel.DocumentLines.LastOrDefault(l => l.OriginDocumentId == findDocument.Id);
            if (lastChildDocumentLine != null)
            {
                documentLineIndex = DocumentModel.DocumentLines.IndexOf(lastChildDocumentLine) + 1;
            }
        }



        foreach (var documentLine in selectedDocumentLines)
        {
            // A line whose OriginDocumentLineId already matches is not copied a second time.
            var existingLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentLineId == documentLine.Id);
            if (existingLine != null)
            {
                continue;
            }

            // Each copied line keeps the ordered quantity and the origin references, starts at
            // quantity 0 and line number 0, and loses its Id so Save stores it as a new line of
            // this document.
            documentLine.OrderedQuantity = documentLine.Quantity;
            documentLine.Quantity = 0;
            documentLine.OriginDocumentId = findDocument.Id;
            documentLine.OriginDocumentLineNumber = documentLine.LineNumber;
            documentLine.LineNumber = 0;
            documentLine.OriginDocumentLineId = documentLine.Id;
            documentLine.Id = null;

            DocumentModel.DocumentLines.Insert(documentLineIndex, new DocumentLineModel(documentLine));
            documentLineIndex++;
        }

        // Selects the document's final line, which is the last inserted one only when the block
        // was appended at the end.
        this.SelectedLine = DocumentModel.DocumentLines.LastOrDefault();


        // Each origin document is listed once, which keeps SourceDocumentString free of duplicate
        // barcodes.
        var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == findDocument.Id);
        if (sourceDocument == null)
        {
            SourceDocuments.Add(findDocument);
        }

        await Task.CompletedTask;
    }
    protected bool CanAttachDocument()
    {
        return this.DocumentModel.Supplier != null;
    }

    /// <summary>
    /// Edits a clone of the line, so cancelling the dialog leaves the model untouched. On OK,
    /// handling units added to the passed list are merged into HandlingUnits, and the result
    /// replaces the original at the same index after recalculating its quantity.
    /// </summary>
    [RelayCommand]
    public void LineDetails(DocumentLineModel selectedLineModel)
    {
        if (selectedLineModel is null)
            return;

        var selectedLine = selectedLineModel.GetEntity().GetClone();

        var handlingUnits = HandlingUnits.ToList();

        var dialog = new DocumentLineDetailDialog(this.IsClosed, this.DocumentModel, selectedLine, handlingUnits) { Owner = this.Window! };
        if (dialog.ShowDialog() is not true || dialog.Result is null)
        {
            return;
        }

        var index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
        // The line may have been removed while the dialog was open; then the result is discarded.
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

 
        var documentLineToSave = new DocumentLineModel(dialog.Result);
        documentLineToSave.RecalculateQuantity();

        // Remove and insert at the same index, rather than editing in place, so the grid sees a
        // new item in the original position.
        DocumentModel.DocumentLines.RemoveAt(index);
        DocumentModel.DocumentLines.Insert(index, documentLineToSave);
    }

    [RelayCommand]
    public async Task AddLine()
    {
        var selectedLine = new DocumentLineModel();
        this.DocumentModel.DocumentLines.Add(selectedLine);
        this.SelectedLine = selectedLine;

        await Task.CompletedTask;
    }




    [RelayCommand]
    public void PackLines()
    {
        var unpackedDocumentLines = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations!)
            .Where(dla => dla.DestinationHandlingUnit == null).ToList();

        if (unpackedDocumentLines.Count == 0)
        {
            _messageDialogService.Show("Não existem items para paletizar", "Erro Validação", icon: MessageDialogIcon.Warning);
            return;
        }

        // Numbers pallets after the highest counter among unsaved units: with unsaved counters 1
        // and 2 the new one is 3, labelled "PAL0003". With none, Max of an empty nullable sequence
        // is null, giving 1 and "PAL0001".
        var palletCounter = HandlingUnits.Where(hu => hu.Id == null).Select(hu => (int?)hu.Counter).Max().GetValueOrDefault() + 1;
        var pallet = new HandlingUnit
        {
            HandlingUnitTypeId = _palletHandlingUnitType!.Id,
            Counter = palletCounter,
            HandlingUnitIdentifier = $"PAL{palletCounter:D4}"
        };

        HandlingUnits.Add(pallet);

        foreach (var unpackedDocumentLine in unpackedDocumentLines)
        {
            unpackedDocumentLine.DestinationHandlingUnit = pallet;
        }
    }

    /// <summary>
    /// Same test as PackLines: true only when some allocation lacks a destination handling unit.
    /// </summary>
    private bool CanPackLines()
    {
        var unpackedDocumentLines = DocumentModel.DocumentLines
            .SelectMany(dl => dl.DocumentLineAllocations!)
            .Where(dla => dla.DestinationHandlingUnit == null);
        if (!unpackedDocumentLines.Any())
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Removes the selected line and keeps origin groups consistent. Removing a header removes all
    /// lines of that origin document and its source entry. Removing the last child of a header also
    /// removes that header and the source entry. Afterwards the line at the old index is selected.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public void RemoveLine()
    {
        if (this.SelectedLine is null)
            return;

        // Type and origin are read before removal, since the group clean-up below depends on them.
        var index = DocumentModel.DocumentLines.IndexOf(this.SelectedLine);
        var selectedLineType = this.SelectedLine.DocumentLineType;
        var originDocumentId = this.SelectedLine.OriginDocumentId;

        DocumentModel.DocumentLines.Remove(this.SelectedLine);


        // it was the last line
        if (DocumentModel.DocumentLines.Count == 0 && originDocumentId is null)
        {
            return;
        }


        // parent document, remove child lines and the document if it is in SourceDocuments
        if (originDocumentId is not null)
        {

            if (selectedLineType == DocumentLineType.Document)
            {
                var linesToRemove = DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList();
                foreach (var lineToRemove in linesToRemove)
                {
                    this.DocumentModel.DocumentLines.Remove(lineToRemove);
                }

                var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                if (sourceDocument != null)
                {
                    this.SourceDocuments.Remove(sourceDocument);
                }
            }
            else
            {
                var parentDocumentLine = this.DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == originDocumentId && (l.DocumentLineType == DocumentLineType.Document));
                if (parentDocumentLine != null)
                {
                    // This runs only for a removed child line; when the header is the only line
                    // left for that origin, the group is dissolved. With [H, X1, X2], removing X1
                    // keeps H, and removing X2 afterwards removes H as well.
                    var childDocumentLines = this.DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId && (l.DocumentLineType != DocumentLineType.Document));
                    if (!childDocumentLines.Any())
                    {
                        var linesToRemove = DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList();
                        foreach (var lineToRemove in linesToRemove)
                        {
                            this.DocumentModel.DocumentLines.Remove(lineToRemove);
                        }

                        var sourceDocument = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                        if (sourceDocument != null)
                        {
                            this.SourceDocuments.Remove(sourceDocument);
                        }

                    }
                }
            }
        }

        // it was de last line
        if (DocumentModel.DocumentLines.Count == 0)
        {
            return;
        }

        // shows the previous selection
        {
            // Clamps to the new end: removing index 3 from four lines leaves three, so index 2 is
            // selected.
            var nextIndex = Math.Min(index, DocumentModel.DocumentLines.Count - 1);
            this.SelectedLine = DocumentModel.DocumentLines[nextIndex];
        }
    }

    private bool CanRemoveLine()
    {
        return this.SelectedLine != null;
    }

    [RelayCommand]
    public static async Task GridDoubleClick()
    {
        await Task.CompletedTask;
    }


    [RelayCommand]
    public void Cancel()
    {
        this.RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason as an error and returns false when the document is invalid.
    /// </summary>
    protected bool Validate(Document document)
    {
        var validationResult = _documentValidator.Validate(document);
        if (!validationResult.IsValid)
        {
            _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }


    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task<bool> Save()
    {
        if (!CanSave())
        {
            return false;
        }

        foreach (var documentLine in DocumentModel.DocumentLines)
        {
            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations)
            {
                documentLineAllocation.DestinationLocation = DocumentModel.DestinationLocation;
            }
        }


        var document = DocumentModel.GetEntity();
        // Blank lines added by AddLine or OnEndOfLine, with no product, are filtered out here so
        // they are not validated or stored.
        document.DocumentLines = document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Picking || dl.DocumentLineType == DocumentLineType.Document || dl.Product != null).ToList();

        if (!Validate(document))
            return false;

        var hadId = document.Id.HasValue;
        try
        {

            var documentId = await _documentService.SaveDocumentAsync(document);

            // Reloads by the returned Id so the model, title, status, handling units and IsClosed
            // reflect what was stored.
            await this.LoadDocumentAsync(documentId);

            var message = hadId ? "Registo Atualizado!" : "Registo Criado!";
            this._messageDialogService.Show(message, "Successo", icon: MessageDialogIcon.Information);
            return true;

        }
        catch (Exception ex)
        {
            // Walks the InnerException chain with one message per line, for example outer "A" with
            // inner "B" gives "Erro: A" and "B" on the next line.
            var sb = new StringBuilder();
            while (ex is not null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            this._messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
            return false;
        }

    }

    protected static bool CanSave()
    {
        return true;
    }

    [RelayCommand]
    public static async Task SaveAndQualityControl()
    {
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task SaveAndFinish()
    {
        var documentStatus = this.DocumentStatuses.First(ds => ds.Code == "finished");
        var oldStatus = DocumentModel.DocumentStatus;
        DocumentModel.DocumentStatus = documentStatus;

        var result = await this.Save();
        if (!result)
        {
            DocumentModel.DocumentStatus = oldStatus;
            return;
        }
    }


    [RelayCommand]
    private void New()
    {
        PrepareNewDocument();
    }

    /// <summary>
    /// Both depend only on the model having an Id, so they change when a saved document is loaded
    /// or a new one is started.
    /// </summary>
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
        if (DocumentModel.Id is null)
            return;

        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK)
            return;

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id!.Value, "canceled");
            await this.LoadDocumentAsync(DocumentModel.Id!.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", icon: MessageDialogIcon.Warning);
        }
    }


    /// <summary>
    /// Only saved documents that are not already canceled can be cancelled.
    /// </summary>
    protected bool CanDelete()
    {
        if (DocumentModel.Id is null)
            return false;

        if (DocumentModel.DocumentStatus?.Code == "canceled")
            return false;

        return true;
    }




    [RelayCommand]
    private async Task First()
    {
        if (_siDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        var firstDocument = await _documentService.GetFirstAsync(_siDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value);
        if (firstDocument is null || firstDocument.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(firstDocument.Id!.Value);
    }

    [RelayCommand]
    private async Task Next()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        if (_siDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        var nextDocument = await _documentService.GetNextAsync(_siDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value, DocumentModel.Id!.Value);
        if (nextDocument is null || nextDocument.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(nextDocument.Id!.Value);
    }

    [RelayCommand]
    private async Task Previous()
    {
        if (DocumentModel.Id is null)
        {
            return;
        }

        if (_siDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        var previousDocument = await _documentService.GetPreviousAsync(_siDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value, DocumentModel.Id!.Value);
        if (previousDocument is null || previousDocument.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(previousDocument.Id!.Value);
    }

    [RelayCommand]
    private async Task Last()
    {
        if (_siDocumentType is null || DocumentModel.Series is null)
        {
            return;
        }

        var lastDocument = await _documentService.GetLastAsync(_siDocumentType.Id!.Value, DocumentModel.Series!.Id!.Value);
        if (lastDocument is null || lastDocument.Id == DocumentModel.Id)
        {
            return;
        }

        await LoadDocumentAsync(lastDocument.Id!.Value);
    }
}
