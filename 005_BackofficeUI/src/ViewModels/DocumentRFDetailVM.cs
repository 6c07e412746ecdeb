/*
 * Implements a WPF view model that creates, edits, navigates and changes the status of documents
 * of the type coded "RF". The constructor resolves its services and starts InitializeAsync without
 * awaiting it. InitializeAsync loads reference data first: the RF type, status mappings, RF
 * statuses, the terminal's series, all series and UOMs. It then either builds a blank document or
 * loads an existing one. Every load assigns a new DocumentModel, whose change hook moves the event
 * subscriptions to the new model and disposes the old one, and then recomputes IsClosed and
 * AllowEdit from the RF status mapping. Save clones the entity, drops lines without a product,
 * optionally applies a new status, validates, saves and reloads by the returned id.
 */
using Backoffice.UI.Views;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class DocumentRFDetailVM : ObservableValidator
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly SessionManager _sessionManager;
    /// <summary>
    /// RF document type, found by code in RefreshData; null until initialization reaches it, and
    /// read by the title, status lookups and navigation.
    /// </summary>
    private Shared.Common.Entities.DocumentType _rfDocumentType = null!;

    // Services
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IProductTypeService _productTypeService;
    private readonly IUOMService _uomService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// One validator instance, run by Validate on the cloned entity before each save.
    /// </summary>
    private readonly DocumentValidator _documentValidator = new();
    /// <summary>
    /// Set by the view and used as Owner of the supplier and product search dialogs so they open
    /// modal over it.
    /// </summary>
    public Window? Window { get; set; }
    /// <summary>
    /// Raised by Cancel and when initialization fails, so the hosting view can close.
    /// </summary>
    public event Action? RequestClose;

    // Properties
    private Terminal _terminal = null!;
    /// <summary>
    /// Series of the session's terminal, used as the default series of new documents.
    /// </summary>
    private Series _terminalSeries = null!;
    /// <summary>
    /// Mappings for all document types; each lookup here filters them by the RF type id together
    /// with either IsInitial or a status id.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
    private List<ProductType> _productTypes = new();

    /// <summary>
    /// Only assigning a new model refreshes these commands, IsEditMode and DocumentTitle; in-place
    /// changes to the model do not, which is why every load assigns a fresh model.
    /// </summary>
    [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndConfirmCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(AddLineCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))]
    [ObservableProperty]
    private DocumentModel _documentModel = new DocumentModel();

    /// <summary>
    /// Kept as one instance and refilled in place, ordered by mapping SortOrder; LoadDocumentAsync
    /// may append a status that is not mapped to RF.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<DocumentStatus> _documentStatuses = new ObservableCollection<DocumentStatus>();

    [ObservableProperty]
    private List<Location> _locations = new List<Location>();

    /// <summary>
    /// Replaced as a whole list on the UI thread by RefreshUOMs; the packagedegg rule reads the
    /// base unit from it.
    /// </summary>
    [ObservableProperty]
    private List<UOM> _uoms = new List<UOM>();

    /// <summary>
    /// Replaced on the UI thread by RefreshSeries; new documents take their series instance from
    /// this list.
    /// </summary>
    [ObservableProperty]
    private List<Series> _series = new List<Series>();

    /// <summary>
    /// Target of reference lookups; changing it re-evaluates whether RemoveLine can run.
    /// </summary>
    [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    [ObservableProperty]
    private DocumentLineModel? _selectedLine = null!;

    /// <summary>
    /// Copied from the IsFinal flag of the RF mapping for the current status.
    /// </summary>
    [ObservableProperty]
    private bool _isClosed;

    /// <summary>
    /// Copied from the AllowEdit flag of the RF mapping for the current status.
    /// </summary>
    [ObservableProperty]
    private bool _allowEdit;

    /// <summary>
    /// A saved document shows the type description, a space and the barcode; a new one shows "Criar
    /// " and the description. If the type is still null, the null part concatenates as empty text.
    /// </summary>
    public string DocumentTitle =>
        DocumentModel.Id.HasValue
        ? _rfDocumentType?.Description + " " + DocumentModel.Barcode
        : "Criar " + _rfDocumentType?.Description;

    /// <summary>
    /// Not raised by the model automatically; each method that replaces the model raises it
    /// explicitly.
    /// </summary>
    public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft";

    /// <summary>
    /// Same status set as CanCancelDocument, plus the requirement that the document has been saved.
    /// </summary>
    public bool IsCancelDocumentButtonVisible =>
        DocumentModel.Id.HasValue &&
        (DocumentModel.DocumentStatus?.Code == "open" ||
         DocumentModel.DocumentStatus?.Code == "draft" ||
         DocumentModel.DocumentStatus?.Code == "confirmed");

    /// <summary>
    /// Passing no id opens a blank new document. Initialization runs in the background, so right
    /// after construction the default empty model is shown and _rfDocumentType is still null.
    /// </summary>
    public DocumentRFDetailVM(Guid? documentId = default)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Discarded because InitializeAsync catches its own exceptions and reports them.
        _ = InitializeAsync(documentId);
    }

    /// <summary>
    /// Reference data must load before the document, since PrepareNewDocument and LoadDocumentAsync
    /// read the statuses, mappings and series. Any failure shows the message and raises
    /// RequestClose.
    /// </summary>
    protected async Task InitializeAsync(Guid? documentId)
    {
        try
        {
            await RefreshData();

            if (!documentId.HasValue)
            {
                PrepareNewDocument();
                return;
            }

            await LoadDocumentAsync(documentId.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro interno");
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// Order matters: the RF type must exist before statuses are loaded, because the status query
    /// uses its id.
    /// </summary>
    protected async Task RefreshData()
    {
        //
        // Get RF Document Type
        //
        List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
        // First throws when no type has code "RF"; InitializeAsync catches this and closes the
        // view.
        _rfDocumentType = documentTypes.First(t => t.Code == "RF");

        // Get DocumentTypeDocumentStatusMappings
        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        // Get Product Types
        _productTypes = await _productTypeService.GetAllAsync();

        // Statuses depend on _rfDocumentType, and the terminal depends on the session, so these
        // two run in sequence.
        await RefreshDocumentStatuses();
        await RefreshTerminal();
        // Series and UOMs are independent of each other, so both loads run concurrently.
        await Task.WhenAll(RefreshSeries(), RefreshUOMs());
    }

    protected async Task RefreshDocumentStatuses()
    {
        //
        // Get DocumentStatuses for RF
        //
        string[] includes = ["DocumentStatus"];
        // The include asks the service to fill each mapping's DocumentStatus, which the projection
        // below reads.
        List<DocumentTypeDocumentStatusMapping> documentTypeDocumentStatusMappingsRF = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_rfDocumentType.Id!.Value, includes);
        // Sorts by SortOrder before filtering, so the status list follows the configured order and
        // skips mappings whose status was not filled.
        List<DocumentStatus> documentStatuses = documentTypeDocumentStatusMappingsRF
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus != null)
            .Select(dsm => dsm.DocumentStatus)
            .ToList();

        //
        // Update UI
        //
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // Clearing and refilling keeps the same collection instance, so existing bindings keep
            // observing it.
            DocumentStatuses.Clear();
            foreach (DocumentStatus documentStatus in documentStatuses)
                DocumentStatuses.Add(documentStatus);
        });
    }

    protected async Task RefreshTerminal()
    {
        //
        // Get Terminal
        //
        Terminal terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminal = terminal;

        // 
        // Get Terminal Series
        //
        Series terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalSeries = terminalSeries;
    }

    protected async Task RefreshUOMs()
    {
        //
        // Get UOMs
        //
        List<UOM> uoms = await _uomService.GetAllAsync();

        //
        // Update UI
        //
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // Assigning the whole list raises the Uoms property change for bindings.
            Uoms = uoms;
        });
    }

    protected async Task RefreshSeries()
    {
        //
        // Get Series
        //
        List<Series> seriess = await _seriesService.GetAllAsync();

        //
        // Update UI
        //
        _uiThreadHelper.RunOnUIThread(() =>
        {
            // Assigning the whole list raises the Series property change for bindings.
            Series = seriess;
        });
    }

    /// <summary>
    /// Finds the RF mapping flagged IsInitial, then returns the matching instance from
    /// DocumentStatuses, so a bound selection can match an item in the list. First throws if either
    /// lookup finds nothing.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        DocumentTypeDocumentStatusMapping initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
            m.DocumentTypeId == _rfDocumentType?.Id &&
            m.IsInitial
        );

        DocumentStatus initialDocumentStatus = DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);

        return initialDocumentStatus;
    }

    /// <summary>
    /// Builds a blank RF document dated today, with the initial status and the terminal's series
    /// taken from the Series list. The series is null if that list does not contain it.
    /// </summary>
    private void PrepareNewDocument()
    {
        //
        // Create New Document
        //
        DocumentModel documentModel = new DocumentModel()
        {
            Date = DateTime.Today,
            DocumentType = _rfDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
        };
        // Reset after the initializer so the blank document starts unchanged and CanSave returns
        // false.
        documentModel.IsChanged = false;
        // The assignment runs OnDocumentModelChanged, which unsubscribes from the previous model
        // and disposes it.
        DocumentModel = documentModel;

        // First throws if RF has no mapping for this status.
        DocumentTypeDocumentStatusMapping documentTypeStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rfDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentTypeStatusMapping.IsFinal;
        AllowEdit = documentTypeStatusMapping.AllowEdit;

        // These two properties derive from the model's status but are not listed on the model
        // property, so they are raised here.
        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Copies the current document as a new one: the Id is cleared so the next save creates a
    /// record, line allocations are emptied, and the date and status are reset. Supplier, series
    /// and lines carry over.
    /// </summary>
    private void DuplicateDocument()
    {
        Document document = DocumentModel.GetEntity();

        document.Id = null;

        foreach (var documentLine in document.DocumentLines ?? [])
        {
            documentLine.DocumentLineAllocations = new List<DocumentLineAllocation>();
        }

        //
        // Create New Document (Duplicate)
        //
        DocumentModel documentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus(),
        };
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        IsClosed = false;
        DocumentTypeDocumentStatusMapping documentTypeStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rfDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentTypeStatusMapping.IsFinal;
        AllowEdit = documentTypeStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Fetches the document with the RF include set and throws if it is missing or has no line
    /// collection. The status is swapped for the instance in DocumentStatuses, or added to that
    /// list, so the status selection can show it.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        //
        // Load Document
        //
        Document document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentRFIncludes)
                                   ?? throw new Exception("Documento não encontrado");
        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        // The model is built and adjusted before being assigned, so bindings see the final state
        // in one change.
        DocumentModel documentModel = new DocumentModel(document);

        if (documentModel.DocumentStatus != null)
        {
            DocumentStatus? documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
            if (documentStatus == null)
                DocumentStatuses.Add(documentModel.DocumentStatus);
            else
                documentModel.DocumentStatus = documentStatus;
        }

        // A freshly loaded document counts as unchanged until edited.
        documentModel.IsChanged = false;
        DocumentModel = documentModel;

        // First throws when the loaded status has no RF mapping; callers either catch this or let
        // it propagate.
        DocumentTypeDocumentStatusMapping documentTypeStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _rfDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
        IsClosed = documentTypeStatusMapping.IsFinal;
        AllowEdit = documentTypeStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Generated hook that runs on every assignment of DocumentModel. The previous model is
    /// disposed, so no code may keep using it after a reload, duplicate or new document.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
            oldValue.DocumentLinePropertyChanged -= DocumentModel_DocumentLinePropertyChanged;

            oldValue?.Dispose();
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
            newValue.DocumentLinePropertyChanged += DocumentModel_DocumentLinePropertyChanged;
        }
    }

    /// <summary>
    /// IsChanged drives Save availability, and Supplier drives AddLine availability, because
    /// CanAddLine reads the supplier.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        string? propertyName = e.PropertyName;
        if (propertyName == nameof(DocumentModel.IsChanged))
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
        else if (propertyName == nameof(DocumentModel.Supplier))
        {
            AddLineCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// Reacts to a line's Product changing. Clearing the product clears UOM and packaging; a
    /// "packagedegg" product takes the UOM in Uoms whose Id equals UOM.BaseUnitId, or null if none
    /// is found; any other product takes its own UOM.
    /// </summary>
    private void DocumentModel_DocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // A sender that is not a DocumentLineModel becomes null and is ignored.
        DocumentLineModel entry = (sender as DocumentLineModel)!;
        if (entry == null)
            return;

        if (e.PropertyName == nameof(DocumentLineModel.Product))
        {
            if (entry.Product == null)
            {
                entry.UOM = null;
                entry.ProductPackaging = null;
            }
            else
            {
                if (entry.Product!.ProductType.Code == "packagedegg")
                {
                    entry.UOM = Uoms.FirstOrDefault(uom => uom.Id == UOM.BaseUnitId);
                }
                else
                {
                    entry.UOM = entry.Product!.UOM;
                }
            }
        }
    }

    #region Supplier Search

    /// <summary>
    /// Lists only active suppliers and includes SupplierProductTypes, which SearchProduct later
    /// uses to restrict the product types offered.
    /// </summary>
    [RelayCommand]
    protected void SupplierSearch()
    {
        string[] includes = ["SupplierProductTypes"];
        SupplierFilter filter = new()
        {
            IsActive = true,
        };
        SupplierSearchWindow supplierSearchWindow = new(filter, includes, true)
        {
            Owner = Window
        };
        // Leaves the supplier unchanged when the dialog returns no result value.
        if (!supplierSearchWindow.ShowDialog().HasValue)
            return;

        if (supplierSearchWindow.Result == null)
            return;

        // Raises the model's Supplier change, which re-evaluates AddLine.
        DocumentModel.Supplier = supplierSearchWindow.Result;
    }

    [RelayCommand]
    protected void SupplierClear()
    {
        // Removing the supplier disables AddLine through the same change notification.
        DocumentModel.Supplier = null;
    }

    #endregion

    #region Reference Search

    /// <summary>
    /// Acts only with a supplier and a selected line whose reference is blank. It opens the product
    /// search and loads the chosen product, and a load error such as a product that cannot be
    /// purchased is shown as a dialog.
    /// </summary>
    [RelayCommand]
    private async Task ReferenceDoubleClick()
    {
        if (DocumentModel.Supplier == null)
            return;

        if (SelectedLine == null)
            return;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            Product? product = SearchProduct();
            if (product == null)
                return;

            try
            {
                await LoadProduct(SelectedLine, product.Id!.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError(ex.Message, "Erro");
            }
        }
    }

    /// <summary>
    /// Returns false when there is no supplier or line, the search is cancelled, the reference
    /// matches no product, or loading fails. It returns true otherwise, including when nothing
    /// needed loading.
    /// </summary>
    public async Task<bool> OnReferenceLostFocus()
    { 
        if (DocumentModel.Supplier == null)
            return false;

        if (SelectedLine == null)
            return false;

        try
        {
            // A blank reference opens the search dialog instead of looking anything up.
            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                Product? product = SearchProduct();
                if (product == null)
                    return false;

                await LoadProduct(SelectedLine, product.Id!.Value);
            }
            else if (SelectedLine.ProductReference != (SelectedLine.Product?.Reference ?? ""))
            {
                Product? product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
                if (product == null)
                    return false;

                await LoadProduct(SelectedLine, product.Id!.Value);
            }
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Offers only products whose type is linked to the supplier and excludes products already on
    /// any line, which keeps a product from appearing twice. It returns null without a supplier or
    /// when the dialog is not confirmed.
    /// </summary>
    protected Product? SearchProduct()
    {
        if (DocumentModel.Supplier == null)
            return null;

        List<Guid> productTypeIds = DocumentModel.Supplier.SupplierProductTypes.Where(spt => spt.ProductTypeId.HasValue).Select(spt => spt.ProductTypeId!.Value).ToList();
        // Lines without a product are skipped; every loaded product is assumed to have an id.
        List<Guid> excludedIds = DocumentModel.DocumentLines.Where(dl => dl.Product != null).Select(dl => dl.Product!.Id!.Value).Distinct().ToList();
        ProductFilter filter = new()
        {
            ExcludedIds = excludedIds,
            ProductTypeIds = productTypeIds,
        };

        Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow productSearchWindow = new(filter)
        {
            Owner = Window
        };

        // ShowDialog returns a nullable bool, so comparing with true treats both false and null as
        // a cancel.
        if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result == null)
            return null;

        return productSearchWindow.Result;
    }

    /// <summary>
    /// Refetches the product with the navigation data the line needs, such as UOMs and product
    /// type. It throws if the product is not found or cannot be purchased, and callers show that
    /// message.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] includes = ["DefaultPurchaseUOM", "DefaultSalesUOM", "ProductType", "ProductUoms", "ProductUoms.UOM", "StockTrackingType", "UOM"];
        Product product = await _productService.FindByIdAsync(productId, includes) ?? throw new Exception("Producto não encontrado");
        if (!product.CanBePurchased)
            throw new Exception("Producto não disponivel para compra");

        documentLine.Product = new ProductModel(product);

        // Sync SelectedUomOption from Product
        documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom) ?? documentLine.SalesUomOptions.FirstOrDefault();
    }

    /// <summary>
    /// Calls AddLine directly, so the command's supplier condition is not checked here, and it
    /// always reports success.
    /// </summary>
    public bool OnEndOfLine()
    {
        AddLine();

        return true;
    }

    /// <summary>
    /// Appends an empty line and selects it so the next reference entry targets it; lines left
    /// without a product are dropped when saving.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddLine))]
    public void AddLine()
    {
        DocumentLineModel entry = new DocumentLineModel();
        DocumentModel.DocumentLines.Add(entry);

        SelectedLine = entry;
    }

    private bool CanAddLine()
    {
        return DocumentModel.Supplier != null;
    }

    /// <summary>
    /// After removal, selects the line now at the old index, or the last line if the index fell off
    /// the end. For example, removing index 2 of 3 leaves 2 lines, so min(2, 1) selects index 1;
    /// removing index 0 selects the new index 0.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public async Task RemoveLine()
    {
        if (SelectedLine == null)
            return;

        // get the index of the selected line in the list
        int index = DocumentModel.DocumentLines.IndexOf(SelectedLine);
        DocumentModel.DocumentLines.Remove(SelectedLine);

        if (DocumentModel.DocumentLines.Count == 0)
            return;

        // if the index is out of range, select the last line or the next one if there are more lines
        int newIndex = int.Min(index, DocumentModel.DocumentLines.Count - 1);
        SelectedLine = DocumentModel.DocumentLines[newIndex];

        // Only gives the async method an await; all the work above is synchronous.
        await Task.CompletedTask;
    }

    private bool CanRemoveLine()
    {
        return SelectedLine != null;
    }

    #endregion

    [RelayCommand]
    public static void GridDoubleClick(DocumentLine selectedLine)
    {
    }

    #region Save

    /// <summary>
    /// Closes without saving; pending edits are not checked.
    /// </summary>
    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason as an error dialog and returns false on failure.
    /// </summary>
    protected bool Validate(Document document)
    {
        ValidationResult result = _documentValidator.Validate(document);
        if (!result.IsValid)
        {
            _messageDialogService.ShowError(result.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Works on a clone of the model's entity, so dropping product-less lines and applying the new
    /// status affect only the clone. After saving, the document is reloaded by the returned id,
    /// which replaces the model and resets IsChanged.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        Document document = DocumentModel.GetEntity().GetClone();

        // remove temporary document lines
        document.DocumentLines = document.DocumentLines.Where(dl => dl.Product != null).ToList();

        //
        // Change Document Status
        //
        if (newDocumentStatus != null)
        {
            document.DocumentStatus = newDocumentStatus;
            document.DocumentStatusId = newDocumentStatus.Id;
        }

        // Chosen before saving, because after the reload the document always has an id.
        string message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";
        if (!Validate(document))
            return;

        try
        {
            Guid documentId = await _documentService.SaveDocumentAsync(document);
            await LoadDocumentAsync(documentId);
            _toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            StringBuilder sb = new StringBuilder();

            // Walks the inner-exception chain, one message per line; for example, a wrapper around
            // one inner exception gives two lines.
            while (ex != null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }

            _messageDialogService.ShowError("Erro: " + sb, "Erro");
        }
    }

    /// <summary>
    /// Calls Save directly, so it runs even when CanSave would be false, and it saves any pending
    /// edits along with the status change. First throws if no status coded "confirmed" is in the
    /// list.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSaveAndConfirm))]
    public async Task SaveAndConfirm()
    {
        DocumentStatus newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "confirmed");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// Allowed only for the "draft" and "open" statuses; it is re-evaluated only when a new model
    /// is assigned.
    /// </summary>
    protected bool CanSaveAndConfirm()
    {
        if (DocumentModel.DocumentStatus == null)
            return false;

        List<string> statuses = ["draft", "open"];
        if (!statuses.Contains(DocumentModel.DocumentStatus.Code))
            return false;

        return true;
    }

    /// <summary>
    /// After confirmation, saves with the "canceled" status, so pending edits are saved, lines
    /// without a product are dropped, and validation runs.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        if (_messageDialogService.Show(
            "Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Warning) != MessageDialogResult.Yes)
        {
            return;
        }

        DocumentStatus newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");

        await Save(newDocumentStatus);
    }

    /// <summary>
    /// Unlike IsCancelDocumentButtonVisible, this check does not require the document to have been
    /// saved.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus == null)
            return false;

        List<string> statuses = ["draft", "open", "confirmed"];
        if (!statuses.Contains(DocumentModel.DocumentStatus.Code))
            return false;

        return true;
    }

    /// <summary>
    /// True only after the model reports edits; it is re-queried on each IsChanged notification.
    /// </summary>
    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    #endregion

    #region Commands

    /// <summary>
    /// Replaces the current model with a blank one; unsaved edits are lost when the old model is
    /// disposed.
    /// </summary>
    [RelayCommand]
    private void New()
    {
        PrepareNewDocument();
    }

    /// <summary>
    /// Only a saved document can be duplicated.
    /// </summary>
    private bool CanDuplicate() => DocumentModel.Id != null;

    public bool IsEditMode => DocumentModel.Id != null;

    [RelayCommand(CanExecute = nameof(CanDuplicate))]
    private void Duplicate()
    {
        DuplicateDocument();
    }

    /// <summary>
    /// Cancels through the service's status call rather than Save, so unsaved edits are not sent,
    /// and then reloads the document to show the new status.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (!DocumentModel.Id.HasValue)
            return;

        if (_messageDialogService.Show(
            "Tem a certeza que quer cancelar este documento?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Warning) != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show($"Erro ao cancelar documento: {ex.Message}", "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    /// <summary>
    /// Unavailable for unsaved documents and for ones already coded "canceled".
    /// </summary>
    protected bool CanDelete()
    {
        if (!DocumentModel.Id.HasValue)
            return false;

        if (DocumentModel.DocumentStatus?.Code == "canceled")
            return false;

        return true;
    }

    /// <summary>
    /// Loads the first RF document of the current series. It needs no saved id and does nothing
    /// when none exists or it is already shown; unsaved edits are replaced.
    /// </summary>
    [RelayCommand]
    private async Task First()
    {
        if (_rfDocumentType == null || DocumentModel.Series == null)
            return;

        Shared.Common.Entities.Document? document = await _documentService.GetFirstAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Needs a saved id, because the next document is found relative to the current one in the same
    /// type and series.
    /// </summary>
    [RelayCommand]
    private async Task Next()
    {
        if (!DocumentModel.Id.HasValue)
            return;

        if (_rfDocumentType == null || DocumentModel.Series == null)
            return;

        Shared.Common.Entities.Document? document = await _documentService.GetNextAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Like Next, but fetches the document before the current one in the same type and series.
    /// </summary>
    [RelayCommand]
    private async Task Previous()
    {
        if (!DocumentModel.Id.HasValue)
            return;

        if (_rfDocumentType == null || DocumentModel.Series == null)
            return;

        Shared.Common.Entities.Document? document = await _documentService.GetPreviousAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(document.Id!.Value);
    }

    /// <summary>
    /// Like First, but fetches the last RF document of the current series.
    /// </summary>
    [RelayCommand]
    private async Task Last()
    {
        if (_rfDocumentType == null || DocumentModel.Series == null)
            return;

        Shared.Common.Entities.Document? document = await _documentService.GetLastAsync(_rfDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
        if (document == null || document.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(document.Id!.Value);
    }

    #endregion
}
