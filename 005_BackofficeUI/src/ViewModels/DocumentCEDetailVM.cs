/*
 * Runs the detail screen for one document of the type coded "CE": it creates, loads, edits, saves,
 * changes the status of, and steps through such documents. The constructor resolves services,
 * subscribes to document-change events, then starts InitializeAsync without awaiting it.
 * InitializeAsync loads reference data before it either prepares a new document or loads an
 * existing one. DocumentModel is the shared state: replacing it rewires change handlers, refreshes
 * fulfilled quantities and re-queries commands, and every load path then recomputes IsClosed and
 * AllowEdit from the status mapping. Saves send a cloned entity and then reload the stored
 * document, so the screen shows what the server kept.
 */
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using GongSolutions.Wpf.DragDrop;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf;
using Shared.Wpf.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Shared.Common.Validators;

namespace Backoffice.UI.ViewModels;

public partial class DocumentCEDetailVM : ObservableValidator, IDisposable
{
    private readonly IEntityEventStore _entityEventStore;
    /// <summary>
    /// Subscription returned by the event store; Dispose releases it so a closed screen stops
    /// refreshing.
    /// </summary>
    private readonly IDisposable _documentChangedHandler;
    private readonly SessionManager _sessionManager;
    private readonly IDocumentService _documentService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    private readonly IUOMService _uomService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly IToastManager _toastManager;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Set by RefreshData to the type with code "CE"; the title, status lookups and navigation all
    /// filter by its Id.
    /// </summary>
    private DocumentType _ecDocumentType;
    private Terminal _terminal;
    /// <summary>
    /// Series of the session's terminal, used as the default series of new documents.
    /// </summary>
    private Series? _terminalSeries;
    
    private readonly DocumentValidator _documentValidator = new();
    /// <summary>
    /// Holds mappings for every document type, so each lookup filters by _ecDocumentType; a mapping
    /// supplies the IsInitial, IsFinal and AllowEdit flags for a status.
    /// </summary>
    private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
    
    /// <summary>
    /// Assigning a new model runs OnDocumentModelChanged and re-queries each listed command, so
    /// availability follows the current document. Edits inside the same model reach SaveCommand
    /// only through DocumentModel_PropertyChanged.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    [NotifyCanExecuteChangedFor(nameof(SaveAndConfirmCommand))]
    [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
    [NotifyPropertyChangedFor(nameof(IsEditMode))]
    [NotifyPropertyChangedFor(nameof(IsPromisedDeliveryDateEnabled))]
    [NotifyPropertyChangedFor(nameof(DocumentTitle))] 
    DocumentModel _documentModel = new();

    /// <summary>
    /// Ordered by the mapping SortOrder; LoadDocumentAsync may append a status the mappings did not
    /// supply.
    /// </summary>
    [ObservableProperty]
    ObservableCollection<DocumentStatus> _documentStatuses = new();

    [ObservableProperty]
    public List<UOM> _uoms = new();

    /// <summary>
    /// A plain List raises no notification when its contents change, so RefreshSeries assigns a new
    /// list after repopulating it.
    /// </summary>
    [ObservableProperty]
    public List<Series> _series = new();

    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
    DocumentLineModel _selectedLine;

    /// <summary>
    /// Mirrors the IsFinal flag of the mapping for the current status.
    /// </summary>
    [ObservableProperty]
    public bool _isClosed = false;

    /// <summary>
    /// Mirrors the AllowEdit flag of the mapping for the current status.
    /// </summary>
    [ObservableProperty]
    public bool _allowEdit = false;

    /// <summary>
    /// Used as the Owner of every dialog this class opens.
    /// </summary>
    public Window Window { get; set; }
    
    /// <summary>
    /// Example: a saved document with barcode "CE1/5" shows the type description followed by
    /// "CE1/5"; a new document shows "Criar " plus the description.
    /// </summary>
    public string DocumentTitle
    {
        get
        {
            if (DocumentModel.Id.HasValue)
                return _ecDocumentType?.Description + " " + DocumentModel.Barcode;
            else
                return "Criar " + _ecDocumentType?.Description;
        }
    }

    /// <summary>
    /// PromisedDeliveryDate is only editable when the document can be further handled.
    /// Once a document reaches a 'finished' status it is read-only.
    /// </summary>
    public bool IsPromisedDeliveryDateEnabled =>
        DocumentModel.DocumentStatus?.Code != "finished";

    /// <summary>
    /// Confirm button is visible only for draft and open documents.
    /// </summary>
    public bool IsConfirmButtonVisible =>
        DocumentModel.DocumentStatus?.Code == "open" ||
        DocumentModel.DocumentStatus?.Code == "draft";

    /// <summary>
    /// Cancel button is available for any document that already exists (has an Id)
    /// and has not yet been closed (finished or canceled).
    /// </summary>
    public bool IsCancelDocumentButtonVisible =>
        DocumentModel.Id.HasValue &&
        (DocumentModel.DocumentStatus?.Code == "draft" ||
         DocumentModel.DocumentStatus?.Code == "open"  ||
         DocumentModel.DocumentStatus?.Code == "confirmed");

    /// <summary>
    /// InitializeAsync runs synchronously only up to its first await, so the constructor returns
    /// before any data is loaded. Load errors are handled inside InitializeAsync, not thrown to the
    /// caller.
    /// </summary>
    public DocumentCEDetailVM(Guid? documentId = null)
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _uomService = ServiceLocator.GetRequiredService<IUOMService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        // Any change to a Document entity refreshes the fulfilled quantities of the document on
        // screen. Errors are shown as a toast that is marshalled to the UI thread.
        _documentChangedHandler = _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(async evt => {
            try
            {
                await RefreshFulfilledQuantitiesAsync();
            }
            catch (Exception ex)
            {
                _uiThreadHelper.RunOnUIThread(() => _toastManager.ShowError("Erro: " + ex.Message, "Erro", "WindowArea"));
            }
        });

        InitializeAsync(documentId);
    }

    /// <summary>
    /// Only the event subscription is released here; the current DocumentModel is disposed only
    /// when it is replaced.
    /// </summary>
    public void Dispose() => _documentChangedHandler.Dispose();

    /// <summary>
    /// Reference data must be loaded first: PrepareNewDocument needs the statuses, mappings and
    /// terminal series, and LoadDocumentAsync matches status and series by Id against those
    /// collections. Any failure shows a dialog and raises RequestClose, which reaches only the
    /// handlers attached by then.
    /// </summary>
    protected async Task InitializeAsync(Guid? documentId)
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
            _messageDialogService.Show(ex.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.None);
            RequestClose?.Invoke();
        }
    }

    /// <summary>
    /// The order is fixed: the CE type supplies the Id for the status query, and the terminal must
    /// be known before new documents pick their series. Series and units are independent of each
    /// other and load in parallel.
    /// </summary>
    protected async Task RefreshData()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // First throws if no document type has code "CE". InitializeAsync turns that into an error
        // dialog and a close request.
        _ecDocumentType = documentTypes.First(t => t.Code == "CE");

        _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

        await RefreshDocumentStatuses();

        await RefreshTerminal();

        await Task.WhenAll(RefreshSeries(), RefreshUOMs());
    }

    /// <summary>
    /// Asks only for the CE type's mappings, with their DocumentStatus included. Example: mappings
    /// draft(SortOrder 1), open(2) and one with a null status give [draft, open]. The collection is
    /// rebuilt on the UI thread because controls are bound to it.
    /// </summary>
    protected async Task RefreshDocumentStatuses()
    {
        var fields = new string[] { $"{nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)}" };
        var documentStatusesTypeMapping = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_ecDocumentType.Id!.Value, fields);

        var documentStatuses = documentStatusesTypeMapping
            .OrderBy(dsm => dsm.SortOrder)
            .Where(dsm => dsm.DocumentStatus is not null)
            .Select(dsm => dsm.DocumentStatus!)
            .ToList();

        _uiThreadHelper.RunOnUIThread(() =>
        {
            DocumentStatuses.Clear();

            foreach (var documentStatus in documentStatuses)
            {
                DocumentStatuses.Add(documentStatus);
            }
        });
    }

    /// <summary>
    /// The model is captured before the await so the reply can be checked against the model current
    /// when it arrives. Unsaved documents are skipped. Example: a reply {L1: 5} with lines L1, L2
    /// and one unsaved line sets 5, 0 and 0.
    /// </summary>
    protected async Task RefreshFulfilledQuantitiesAsync()
    {
        var documentModel = DocumentModel;
        if (documentModel?.Id is null) return;

        var quantities = await _documentService.GetFulfilledQuantitiesAsync([documentModel.Id.Value]);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // A result for a model that has since been replaced is dropped.
            if (!ReferenceEquals(documentModel, DocumentModel))
                return;

            foreach (var line in documentModel.DocumentLines)
            {
                if (!line.Id.HasValue)
                {
                    line.FulfilledQuantity = 0;
                    continue;
                }

                line.FulfilledQuantity =
                    quantities.TryGetValue(line.Id.Value, out var fq) ? fq : 0;
            }
        });
    }

    /// <summary>
    /// Both Ids are dereferenced with .Value, so a session with no terminal, or a terminal with no
    /// series, throws here and InitializeAsync closes the screen.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        // Buscar terminal selecionado
        _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
    }

    /// <summary>
    /// Uoms is filled on the UI thread. DocumentModel_DocumentLinePropertyChanged looks up default
    /// units in this list, so a line's unit always comes from it.
    /// </summary>
    protected async Task RefreshUOMs()
    {
        var uoms = await _uomService.GetAllAsync();

        _uiThreadHelper.RunOnUIThread(() => {
            Uoms.Clear();
            foreach (var uom in uoms)
            {
                Uoms.Add(uom);
            }
        });
    }

    /// <summary>
    /// The selected series Id is kept, the selection is cleared while the list is rebuilt, and the
    /// matching instance from the new list is selected again. If the old series no longer exists,
    /// the selection stays null.
    /// </summary>
    protected async Task RefreshSeries()
    {
        var series = await _seriesService.GetAllAsync();

        _uiThreadHelper.RunOnUIThread(() => {
            Guid? selectedSeriesId = DocumentModel.Series?.Id;
            DocumentModel.Series = null;
            Series.Clear();
            foreach (var s in series)
            {
                Series.Add(s);
            }
            Series = [.. Series];
            // Re-set the series object so the ComboBox matches by reference after clear+repopulate.
            if (selectedSeriesId.HasValue)
            {
                DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            }
        });
    }

    /// <summary>
    /// Both First calls throw if the CE type has no initial mapping or if that status is missing
    /// from DocumentStatuses. The returned instance comes from the collection, so a bound selector
    /// matches it by reference.
    /// </summary>
    private DocumentStatus GetInitialDocumentStatus()
    {
        var initialDocumentStatusMapping =
            _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.IsInitial);

        return
            DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
    }

    /// <summary>
    /// Builds a new document dated today with the initial status and the terminal's series, taken
    /// from the Series list so the instance matches by reference. IsChanged is cleared after the
    /// initial values are set, so Save stays disabled until the user edits. The visibility
    /// properties are raised by hand because they are not tied to the DocumentModel notifications.
    /// </summary>
    private void PrepareNewDocument()
    {
        DocumentModel = new DocumentModel
        {
            Date = DateTime.Today,
            DocumentType = _ecDocumentType,
            DocumentStatus = GetInitialDocumentStatus(),
            Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id)
        };
        DocumentModel.IsChanged = false;

        var documentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = documentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = documentTypeDocumentStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// The new model is built from the current entity with its Id cleared, so the next save inserts
    /// a new document. Line allocations are emptied per line, and the date and status are reset to
    /// today and the initial status.
    /// </summary>
    private void DuplicateDocument()
    {
        var document = DocumentModel.GetEntity();

        document!.Id = null; // Force insert

        // A null line list is treated as empty.
        foreach (var line in document.DocumentLines ?? new List<DocumentLine>())
        {
            line.DocumentLineAllocations = new List<DocumentLineAllocation>();
        }

        DocumentModel = new DocumentModel(document)
        {
            Date = DateTime.Today,
            DocumentStatus = GetInitialDocumentStatus()
        };
        DocumentModel.IsChanged = false;

        var documentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = documentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = documentTypeDocumentStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Throws when the document is not found or has no lines. Callers handle this through their own
    /// try blocks, or through InitializeAsync.
    /// </summary>
    public async Task LoadDocumentAsync(Guid documentId)
    {
        var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentECIncludes)
            ?? throw new Exception("Documento não encontrado");

        if (document.DocumentLines == null)
            throw new Exception("Documento sem linhas");

        var documentModel = new DocumentModel(document);

        // We need to add the missing DocumentStatus to the collection
        if (documentModel.DocumentStatus is not null)
        {
            // Replaces the loaded status with the collection instance that has the same Id, so a
            // bound selector matches by reference. A status the mappings did not supply is
            // appended instead.
            var localStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
            if (localStatus is not null)
                documentModel.DocumentStatus = localStatus;
            else
                DocumentStatuses.Add(documentModel.DocumentStatus);
        }

        // Ensure the Series reference points to the actual object inside the collection
        // so the ComboBox matches by reference.
        documentModel.Series = Series.FirstOrDefault(s => s.Id == documentModel.SeriesId);

        // Cleared before the assignment so the new model starts with Save disabled.
        documentModel.IsChanged = false;

        DocumentModel = documentModel;

        // Cleared again at ApplicationIdle priority, after queued dispatcher work that follows the
        // assignment has run, so changes flagged during that work do not enable Save.
        await Dispatcher.CurrentDispatcher.BeginInvoke(() => {
            DocumentModel.IsChanged = false;
        }, DispatcherPriority.ApplicationIdle);

        // First throws when the loaded status has no mapping for the CE type, for example a status
        // that was just appended above.
        var documentTypeDocumentStatusMapping =
            _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);

        IsClosed = documentTypeDocumentStatusMapping.IsFinal;
        AllowEdit = documentTypeDocumentStatusMapping.AllowEdit;

        OnPropertyChanged(nameof(IsConfirmButtonVisible));
        OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
    }

    /// <summary>
    /// Detaches the handlers from the replaced model and disposes it, so that model must not be
    /// used afterwards. Handlers are then attached to the new one. The quantity refresh is started
    /// without awaiting; its stale-model check drops replies that arrive after a later replacement.
    /// </summary>
    partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel newValue)
    {
        if (oldValue is not null)
        {
            oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
            oldValue.DocumentLinePropertyChanged -= DocumentModel_DocumentLinePropertyChanged;
            ((IDisposable)oldValue).Dispose();
        }

        if (newValue is not null)
        {
            newValue.PropertyChanged += DocumentModel_PropertyChanged;
            newValue.DocumentLinePropertyChanged += DocumentModel_DocumentLinePropertyChanged;
            RefreshFulfilledQuantitiesAsync();
        }
    }

    /// <summary>
    /// IsChanged re-queries SaveCommand. Customer copies the customer's fiscal address into the
    /// delivery address, which becomes null when the customer is cleared.
    /// </summary>
    private void DocumentModel_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        switch (e.PropertyName)
        {
            case "IsChanged":
                SaveCommand.NotifyCanExecuteChanged();
                break;
            case "Customer":
                DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.FiscalAddress;
                break;
        }
    }

    /// <summary>
    /// When a line's product changes, its unit becomes the product's default purchase unit, or its
    /// base unit if there is none, taken from Uoms by Id. The unit is null when neither is found in
    /// the list, or when the product is cleared.
    /// </summary>
    private void DocumentModel_DocumentLinePropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is not DocumentLineModel model)
            return;

        if (e.PropertyName == nameof(DocumentLine.Product))
        {
            if (model.Product is null)
            {
                model.UOM = null;
                return;
            }

            var defaultUomId = model.Product.DefaultPurchaseUOM?.Id ?? model.Product.UOM?.Id;

            var uom = Uoms.FirstOrDefault(u => u.Id == defaultUomId);
            model.UOM = uom;
        }
    }

    /// <summary>
    /// Only saved documents can be printed, because the dialog takes the document Id.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    private void PrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
            return;

        var dlg = new DocumentPrintDialog(DocumentModel.Id.Value) { Owner = Window };
        dlg.ShowDialog();
    }

    private bool CanPrintDocument()
    {
        if (!DocumentModel.Id.HasValue)
            return false;

        return true;
    }

    /// <summary>
    /// Only active customers are offered, and their addresses are loaded along with them. A dialog
    /// closed without a result leaves the current customer unchanged.
    /// </summary>
    [RelayCommand()]
    private void CustomerSearch()
    {
        string[] fields = [nameof(Customer.CustomerAddresses)];

        var dlg = new CustomerSearchWindow(new() { IsActive = true }, fields)
        {
            Owner = Window
        };

        if (!dlg.ShowDialog().HasValue)
        {
            return;
        }

        if (dlg.Result == null)
            return;

        // Assigning Customer triggers DocumentModel_PropertyChanged, which fills the delivery
        // address.
        DocumentModel.Customer = new CustomerModel(dlg.Result);
    }

    [RelayCommand()]
    private void CustomerClear()
    {
        // Setting null also clears the delivery address through DocumentModel_PropertyChanged.
        DocumentModel.Customer = null!;
    }

    // Double-click opens search.
    [RelayCommand()]
    private async Task ReferenceDoubleClick()
    {
        if (SelectedLine is null)
            return;

        if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
        {
            var dialog = new ProductSearchWindow(null, null,
                productType: ProductType.PackagedEggId) { Owner = Window };

            var result = await dialog.ShowDialogSafeAsync();
            if (result is not true || dialog.Result is null)
                return;

            try
            {
                await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError(ex.Message, "Erro");
            }
        }
    }

    // Lost-focus lookup — opens search when no reference is typed, otherwise looks up the typed reference.
    public async Task<bool> OnReferenceLostFocus()
    {
        if (SelectedLine is null)
            return false;

        try
        {
            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var dialog = new ProductSearchWindow(null, null,
                    productType: ProductType.PackagedEggId) { Owner = Window };

                if (dialog.ShowDialog() != true || dialog.Result is null)
                    return false;

                await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
                return true;
            }

            // Already loaded with the same reference — nothing to do.
            if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
                return true;

            var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
            if (product is null)
                return false;

            await LoadProduct(SelectedLine, product.Id!.Value);
            return true;
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
            return false;
        }
    }

    /// <summary>
    /// Loads the product with its unit-related fields and rejects one that cannot be sold. Setting
    /// Product first runs the line handler that picks the purchase unit. The selected option then
    /// prefers the default sales option, falls back to the first, and is null when there are none.
    /// </summary>
    protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
    {
        string[] fields = [
            nameof(Product.DefaultPurchaseUOM),
            nameof(Product.DefaultSalesUOM),
            nameof(Product.ProductType),
            nameof(Product.ProductUoms),
            $"{nameof(Product.ProductUoms)}.{nameof(ProductUom.UOM)}",
            nameof(Product.StockTrackingType),
            nameof(Product.UOM),
        ];

        var product = await _productService.FindByIdAsync(productId, fields)
            ?? throw new Exception("Producto não encontrado");

        if (!product.CanBeSold)
            throw new Exception("Producto não disponivel para venda");

        documentLine.Product = new ProductModel(product);
        documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom)
                                      ?? documentLine.SalesUomOptions.FirstOrDefault();
    }

    /// <summary>
    /// Always adds an empty line and reports it as handled.
    /// </summary>
    public bool OnEndOfLine()
    {
        AddLine();
        return true;
    }

    [RelayCommand()]
    public void AddLine()
    {
        var documentLine = new DocumentLineModel();
        DocumentModel.DocumentLines.Add(documentLine);
        SelectedLine = documentLine;
    }

    [RelayCommand()]
    public async Task AddProduct()
    {
        var dialog = new ProductSearchWindow(null, null, 
            productType: ProductType.PackagedEggId) { Owner = Window };

        if (dialog.ShowDialog() != true || dialog.Result is null)
            return;

        var documentLine = new DocumentLineModel();
        DocumentModel.DocumentLines.Add(documentLine);
        SelectedLine = documentLine;

        try
        {
            await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro");
        }
    }

    [RelayCommand(CanExecute = nameof(CanRemoveLine))]
    public async Task RemoveLine()
    {
        if (SelectedLine is null)
            return;

        // Track position
        var index = DocumentModel.DocumentLines.IndexOf(SelectedLine);

        // Remove
        DocumentModel.DocumentLines.Remove(SelectedLine);

        // If empty, nothing to select
        if (DocumentModel.DocumentLines.Count == 0)
            return;

        // Select item:
        // Prefer the next item, fallback to previous
        var newIndex = Math.Min(index, DocumentModel.DocumentLines.Count - 1);

        SelectedLine = DocumentModel.DocumentLines[newIndex];

        // Completes at once; the method has no real asynchronous work.
        await Task.CompletedTask;
    }

    private bool CanRemoveLine() => SelectedLine is not null;

    [RelayCommand()]
    public static void GridDoubleClick(DocumentLine selectedLine)
    {
    }

    /// <summary>
    /// Raised by Cancel and by a failed InitializeAsync; the owning view decides how to close.
    /// </summary>
    public event Action? RequestClose;

    [RelayCommand()]
    public void Cancel()
    {
        RequestClose?.Invoke();
    }

    /// <summary>
    /// Shows the validator's reason in a dialog and returns false when the document is not valid.
    /// </summary>
    protected bool Validate(Document document)
    {
        Shared.Common.Common.ValidationResult validationResult;

        validationResult = this._documentValidator.Validate(document);

        if (!validationResult.IsValid)
        {
            this._messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
            return false;
        }

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save(DocumentStatus? newDocumentStatus = null)
    {
        var entity = DocumentModel.GetEntity().GetClone()!;

        // Remove empty lines (where Product is null) before sending to the server.
        entity.DocumentLines = entity.DocumentLines
            .Where(dl => dl.Product is not null)
            .ToList();

        // Apply the new status, if any
        if (newDocumentStatus is not null)
        {
            entity.DocumentStatus = newDocumentStatus;
            entity.DocumentStatusId = newDocumentStatus.Id;
        }

        if (!this.Validate(entity))
        {
            return;
        }

        var message = entity.Id is null ? "Registo Criado!" : "Registo Atualizado!";

        try
        {
            var documentId = await _documentService.SaveDocumentAsync(entity);
            await LoadDocumentAsync(documentId);
            this._toastManager.Show(message, "Successo", "WindowArea");
        }
        catch (Exception ex)
        {
            // Collects the whole inner-exception chain. Example: an outer "A" wrapping "B" shows
            // "Erro: A", then "B", one per line.
            StringBuilder sb = new();
            while (ex is not null)
            {
                sb.AppendLine(ex.Message);
                ex = ex.InnerException!;
            }
            _messageDialogService.ShowError("Erro: " + sb.ToString(), "Erro");
        }
    }
    
    /// <summary>
    /// Re-queried when the model is replaced or raises IsChanged.
    /// </summary>
    protected bool CanSave()
    {
        return DocumentModel.IsChanged;
    }

    [RelayCommand(CanExecute = nameof(CanSaveAndConfirm))]
    public async Task SaveAndConfirm()
    {
        var documentStatus = DocumentStatuses.First(ds => ds.Code == "confirmed");
        await this.Save(documentStatus);
    }

    /// <summary>
    /// Allowed for the same statuses for which IsConfirmButtonVisible shows the button: draft and
    /// open.
    /// </summary>
    protected bool CanSaveAndConfirm()
    {
        if (DocumentModel.DocumentStatus is null)
            return false;

        if (new List<string>() { "draft", "open" }.Contains(DocumentModel.DocumentStatus.Code) == false)
            return false;

        return true;
    }

    [RelayCommand(CanExecute = nameof(CanCancelDocument))]
    public async Task CancelDocument()
    {
        var dialogResult = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);

        if (dialogResult != MessageDialogResult.OK)
            return;

        var documentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
        await this.Save(documentStatus);
    }

    /// <summary>
    /// Uses the same status set as IsCancelDocumentButtonVisible, but without its check that the
    /// document has an Id.
    /// </summary>
    protected bool CanCancelDocument()
    {
        if (DocumentModel.DocumentStatus is null)
            return false;

        if (new List<string>() { "draft", "open", "confirmed"}.Contains(DocumentModel.DocumentStatus.Code) == false)
            return false;

        return true;
    }

    [RelayCommand()]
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

    [RelayCommand(CanExecute = nameof(CanDelete))]
    private async Task Delete()
    {
        if (DocumentModel.Id is null)
            return;

        if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação",
           MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK)
            return;

        try
        {
            await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
            await LoadDocumentAsync(DocumentModel.Id.Value);
        }
        catch(Exception ex)
        {
            _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.None);
            return;
        }
    }

    /// <summary>
    /// Allowed only for saved documents that are not already canceled.
    /// </summary>
    protected bool CanDelete()
    {
        if (DocumentModel.Id is null)
            return false;

        if (DocumentModel.DocumentStatus?.Code == "canceled")
            return false;

        return true;
    }

    [RelayCommand()]
    private async Task First()
    {
        if (_ecDocumentType is null || DocumentModel.Series is null)
            return;

        var first = await _documentService.GetFirstAsync(_ecDocumentType!.Id!.Value, DocumentModel.Series!.Id!.Value);

        if (first is null || first.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(first.Id!.Value);
    }

    [RelayCommand()]
    private async Task Next()
    {
        if (DocumentModel.Id is null)
            return;

        if (_ecDocumentType is null || DocumentModel.Series is null)
            return;

        var next = await _documentService.GetNextAsync(
            _ecDocumentType.Id!.Value,
            DocumentModel.Series!.Id!.Value,
            DocumentModel.Id.Value);

        if (next is null || next.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(next.Id!.Value);
    }

    [RelayCommand()]
    private async Task Previous()
    {
        if (DocumentModel.Id is null)
            return;

        if (_ecDocumentType is null || DocumentModel.Series is null)
            return;

        var previous = await _documentService.GetPreviousAsync(_ecDocumentType!.Id!.Value, DocumentModel.Series!.Id!.Value, DocumentModel.Id.Value);
        if (previous is null || previous.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(previous.Id!.Value);
    }

    [RelayCommand()]
    private async Task Last()
    {
        if (_ecDocumentType is null || DocumentModel.Series is null)
            return;

        var last = await _documentService.GetLastAsync(_ecDocumentType!.Id!.Value, DocumentModel.Series!.Id!.Value);
        if (last is null || last.Id == DocumentModel.Id)
            return;

        await LoadDocumentAsync(last.Id!.Value);
    }
}
