/*
 * Backs a WPF detail window for documents whose document type has code "EC": it loads reference
 * data, then either starts a new document or loads an existing one, and exposes commands to edit
 * lines, save, confirm, cancel, print and move between documents of the same series. Every load or
 * create replaces the whole DocumentModel, and the change hook re-wires the model's events,
 * disposes the old model and refreshes per-line fulfilled quantities. Whether the document is
 * closed or editable comes from the mapping between the document type and its current status. A
 * registered entity-change handler keeps fulfilled quantities current while the window is open,
 * until Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentECDetailVM : ObservableValidator, IDisposable
    {
        private readonly IEntityEventStore _entityEventStore;
        /// <summary>
        /// Registration returned by the entity event store; Dispose releases it so the handler
        /// stops firing after the window is gone.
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
        /// Checks the entity produced by Save before it is sent to the document service.
        /// </summary>
        private readonly DocumentValidator _documentValidator = new();

        /// <summary>
        /// Type whose Code is "EC", resolved once in RefreshData; the status queries, new documents
        /// and navigation all filter by its Id.
        /// </summary>
        private DocumentType _ecDocumentType;
        /// <summary>
        /// Current session terminal; its SeriesId picks the default series for new documents.
        /// </summary>
        private Terminal _terminal;
        private Series _terminalSeries;
        /// <summary>
        /// All type/status mappings; the EC ones give the initial status, and IsFinal/AllowEdit for
        /// whichever status the loaded document has.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];

        /// <summary>
        /// Replacing the model re-evaluates the listed commands and raises IsEditMode and
        /// DocumentTitle; IsConfirmButtonVisible and IsCancelDocumentButtonVisible are not listed,
        /// so each code path that replaces the model raises them by hand.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveAndConfirmCommand))]
        [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        private DocumentModel _documentModel = new DocumentModel();

        [ObservableProperty]
        private ObservableCollection<DocumentStatus> _documentStatuses = [];
        [ObservableProperty]
        private List<UOM> _uoms = [];
        [ObservableProperty]
        private List<Series> _series = [];

        /// <summary>
        /// Changing the selected grid line re-evaluates RemoveLine, which needs a selection.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        private DocumentLineModel _selectedLine;

        [ObservableProperty]
        private bool _isClosed;

        [ObservableProperty]
        private bool _allowEdit;

        public Window Window { get; set; }
        public event Action? RequestClose;

        /// <summary>
        /// Saved documents show type description plus barcode; unsaved ones show "Criar " plus the
        /// description.
        /// </summary>
        public string DocumentTitle => DocumentModel.Id.HasValue
            ? _ecDocumentType?.Description + " " + DocumentModel.Barcode
            : "Criar " + _ecDocumentType?.Description;
        /// <summary>
        /// Status codes are compared as plain strings here and in the CanExecute methods; a null
        /// status counts as not "finished", so the date stays enabled.
        /// </summary>
        public bool IsPromisedDeliveryDateEnabled => DocumentModel.DocumentStatus?.Code != "finished";
        public bool IsConfirmButtonVisible => DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft";
        /// <summary>
        /// Cancel is offered only for saved documents in draft, open or confirmed;
        /// CanCancelDocument checks the same codes but not the Id.
        /// </summary>
        public bool IsCancelDocumentButtonVisible => DocumentModel.Id.HasValue && (DocumentModel.DocumentStatus?.Code == "open" || DocumentModel.DocumentStatus?.Code == "draft" || DocumentModel.DocumentStatus?.Code == "confirmed");

        public DocumentECDetailVM(Guid? documentId = null)
        {
            // Every dependency comes from the service locator; a missing registration makes the
            // constructor throw.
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

            // Any Document change event, for any document, triggers a fulfilled-quantity refresh
            // of the one shown; RefreshFulfilledQuantitiesAsync returns at once for unsaved
            // documents.
            _documentChangedHandler = _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(async evt =>
            {
                try
                {
                    await RefreshFulfilledQuantitiesAsync();
                }
                catch (Exception ex)
                {
                    // The handler may run off the UI thread, so the error toast is marshalled to
                    // it.
                    _uiThreadHelper.RunOnUIThread(() => _toastManager.ShowError("Erro: " + ex.Message, "Erro", "WindowArea"));
                }
            });

            // Started without awaiting so the constructor returns immediately; InitializeAsync
            // catches its own errors.
            _ = InitializeAsync(documentId);
        }

        public void Dispose() => _documentChangedHandler.Dispose();

        /// <summary>
        /// Reference data must be loaded first, because PrepareNewDocument and LoadDocumentAsync
        /// look up statuses, series and mappings in it. Any failure is shown and the window is
        /// asked to close.
        /// </summary>
        protected async Task InitializeAsync(Guid? documentId)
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
            catch (Exception exception)
            {
                _messageDialogService.Show(exception.Message, "Erro interno", MessageDialogButton.OK, MessageDialogIcon.Error);
                RequestClose?.Invoke();
            }
        }

        #region QUERIES

        /// <summary>
        /// Order matters: the EC type must be known before statuses are queried, and the terminal
        /// before a new document picks its series. Series and UOMs do not depend on each other, so
        /// they load in parallel. First throws when no type has code "EC".
        /// </summary>
        protected async Task RefreshData()
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            _ecDocumentType = documentTypes.First(t => t.Code == "EC");

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            await RefreshDocumentStatuses();
            await RefreshTerminal();
            await Task.WhenAll(RefreshSeries(), RefreshUOMs());
        }
        protected async Task RefreshDocumentStatuses()
        {
            // Statuses come from the EC mappings in ascending SortOrder; mappings with no loaded
            // status are skipped.
            var documentStatuses = (await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_ecDocumentType.Id!.Value, [nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)]))
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null)
                .Select(dsm => dsm.DocumentStatus!)
                .ToList();

            // The bound collection is cleared and refilled on the UI thread rather than replaced,
            // so bindings keep the same instance.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                DocumentStatuses.Clear();

                foreach (var status in documentStatuses)
                {
                    DocumentStatuses.Add(status);
                }
            });
        }

        /// <summary>
        /// The model is captured before the await; if a different model has been assigned when
        /// results arrive, they are dropped rather than written onto the new document's lines.
        /// </summary>
        protected async Task RefreshFulfilledQuantitiesAsync()
        {
            var documentModel = DocumentModel;
            if (documentModel?.Id is not Guid documentId)
                return;

            var fulfilledQuantities = await _documentService.GetFulfilledQuantitiesAsync([documentId]);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                if (!ReferenceEquals(documentModel, DocumentModel))
                    return;

                foreach (var documentLine in documentModel.DocumentLines)
                {
                    // Lines never saved have no Id, so nothing can be fulfilled against them yet.
                    if (documentLine.Id == null)
                    {
                        documentLine.FulfilledQuantity = 0;
                        continue;
                    }

                    // Lines absent from the result are treated as not fulfilled, e.g. a line with
                    // Id X missing from the dictionary gets 0.
                    if (!fulfilledQuantities.TryGetValue((Guid)documentLine.Id, out decimal fulfilledQuantity))
                    {
                        documentLine.FulfilledQuantity = 0;
                        continue;
                    }

                    documentLine.FulfilledQuantity = fulfilledQuantity;
                }
            });
        }

        protected async Task RefreshTerminal()
        {
            // Both lookups use .Value on nullable ids, so a session without a terminal or a
            // terminal without a series throws InvalidOperationException here.
            _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
            _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        }

        protected async Task RefreshUOMs()
        {
            var uoms = await _uomService.GetAllAsync();

            _uiThreadHelper.RunOnUIThread(() =>
            {
                Uoms.Clear();

                foreach (var uom in uoms)
                {
                    Uoms.Add(uom);
                }
            });
        }

        protected async Task RefreshSeries()
        {
            var series = await _seriesService.GetAllAsync();

            _uiThreadHelper.RunOnUIThread(() =>
            {
                // The selected series is remembered by Id and cleared before the list is rebuilt,
                // then re-picked from the new instances, so the selection points at an object that
                // is in the list.
                var selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;
                Series.Clear();

                foreach (var ser in series)
                {
                    Series.Add(ser);
                }

                // List raises no change notifications, so a fresh copy is assigned; the generated
                // setter sees a different reference and notifies bindings.
                Series = [.. Series];

                if (selectedSeriesId != null)
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
            });
        }

        #endregion

        #region ACTIONS
        /// <summary>
        /// Finds the EC mapping flagged IsInitial, then returns the matching instance from
        /// DocumentStatuses so a bound selection matches by reference. Throws if either lookup
        /// finds nothing.
        /// </summary>
        private DocumentStatus GetInitialDocumentStatus()
        {
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.IsInitial);
            return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        }
        /// <summary>
        /// Starts an unsaved document dated today with the initial status and the terminal's series
        /// (null when that series is not in the list). It replaces the current model without
        /// asking, so unsaved edits are dropped.
        /// </summary>
        private void PrepareNewDocument()
        {
            DocumentModel = new DocumentModel
            {
                Date = DateTime.Today,
                DocumentType = _ecDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id),
                IsChanged = false
            };

            // The mapping for the chosen status sets IsClosed and AllowEdit; First throws if the
            // type/status pair has no mapping.
            var mapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = mapping.IsFinal;
            AllowEdit = mapping.AllowEdit;

            OnPropertyChanged(nameof(IsConfirmButtonVisible));
            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        }

        /// <summary>
        /// Copies the current document into a new unsaved one: Id is cleared so Save creates a
        /// record, line allocations are emptied, and date and status are reset to today and the
        /// initial status.
        /// </summary>
        private void DuplicateDocument()
        {
            var document = DocumentModel.GetEntity();
            document.Id = null;

            foreach (var documentLine in document.DocumentLines ?? [])
            {
                documentLine.DocumentLineAllocations = [];
            }

            DocumentModel = new DocumentModel(document)
            {
                Date = DateTime.Today,
                DocumentStatus = GetInitialDocumentStatus(),
                IsChanged = false
            };

            var mapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = mapping.IsFinal;
            AllowEdit = mapping.AllowEdit;

            OnPropertyChanged(nameof(IsConfirmButtonVisible));
            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        }

        /// <summary>
        /// Loads a document with the EC includes and makes it the current model. It throws when the
        /// document is missing or has no lines; callers show the message.
        /// </summary>
        public async Task LoadDocumentAsync(Guid documentId)
        {
            var document = await _documentService.FindByIdAsync(
                                    documentId,
                                    DocumentUtil.DocumentECIncludes
                                ) ?? throw new Exception("Documento não encontrado");

            if (document.DocumentLines == null)
                throw new Exception("Documento sem linhas");

            var documentModel = new DocumentModel(document);
            // The loaded status is swapped for the instance already in DocumentStatuses so the
            // status selector matches it; if the list lacks it, the loaded instance is added
            // instead.
            if (documentModel.DocumentStatus != null)
            {
                var documentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);
                if (documentStatus == null!)
                {
                    DocumentStatuses.Add(documentModel.DocumentStatus);
                }
                else
                {
                    documentModel.DocumentStatus = documentStatus;
                }
            }

            // Series is matched by SeriesId against the loaded list; it becomes null if the id is
            // not there.
            documentModel.Series = Series.FirstOrDefault(s => s.Id == documentModel.SeriesId);

            documentModel.IsChanged = false;
            DocumentModel = documentModel;

            // A second reset is queued at ApplicationIdle priority, which runs after binding and
            // layout work of higher priority triggered by the new model; any IsChanged set during
            // that pass is cleared, so Save stays disabled until a real edit.
            await Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                DocumentModel.IsChanged = false;
            }), DispatcherPriority.ApplicationIdle);

            var mapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _ecDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = mapping.IsFinal;
            AllowEdit = mapping.AllowEdit;

            OnPropertyChanged(nameof(IsConfirmButtonVisible));
            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        }

        /// <summary>
        /// Generated hook run on every model replacement: handlers move from the old model to the
        /// new one, the old model is disposed, and fulfilled quantities load for the new one
        /// without being awaited.
        /// </summary>
        partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= DocumentModel_PropertyChanged;
                oldValue.DocumentLinePropertyChanged -= DocumentModel_DocumentLinePropertyChanged;
                ((IDisposable)oldValue).Dispose();
            }

            if (newValue != null)
            {
                newValue.PropertyChanged += DocumentModel_PropertyChanged;
                newValue.DocumentLinePropertyChanged += DocumentModel_DocumentLinePropertyChanged;
                _ = RefreshFulfilledQuantitiesAsync();
            }
        }

        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DocumentModel.IsChanged):
                    // Save's CanExecute reads IsChanged, so each change of that flag re-evaluates
                    // the Save button.
                    SaveCommand.NotifyCanExecuteChanged();
                    break;
                case nameof(DocumentModel.Customer):
                    // Choosing a customer copies its fiscal address as delivery address; clearing
                    // the customer clears it too.
                    DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.FiscalAddress;
                    break;
            }
        }

        private void DocumentModel_DocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender is not DocumentLineModel documentLineModel)
                return;

            // On a product change, the line's UOM becomes the product's default purchase UOM, else
            // its base UOM, taken from the loaded Uoms; if no match is found it is null.
            if (e.PropertyName == nameof(DocumentLineModel.Product))
            {
                if (documentLineModel.Product == null)
                {
                    documentLineModel.UOM = null;
                    return;
                }

                Guid? defaultUomId = documentLineModel.Product.DefaultPurchaseUOM?.Id
                                     ?? documentLineModel.Product.UOM?.Id;
                var uom = Uoms.FirstOrDefault(u => u.Id == defaultUomId);
                documentLineModel.UOM = uom;
            }
        }
        #endregion

        #region DOCUMENT ACTIONS

        /// <summary>
        /// Opens the print dialog modally over this window; enabled only for saved documents.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPrintDocument))]
        private void PrintDocument()
        {
            if (!DocumentModel.Id.HasValue)
                return;

            var view = new DocumentPrintDialog(DocumentModel.Id!.Value)
            {
                Owner = Window
            };

            view.ShowDialog();
        }
        private bool CanPrintDocument()
        {
            if (!DocumentModel.Id.HasValue)
                return false;

            return true;
        }

        [RelayCommand]
        private void CustomerSearch()
        {
            // Only active customers are offered, and their addresses are loaded with them.
            var filter = new CustomerFilter
            {
                IsActive = true,
            };
            var dialog = new CustomerSearchWindow(filter, nameof(Customer.CustomerAddresses))
            {
                Owner = Window
            };
            // Returns early when the dialog result has no value or no customer was picked;
            // otherwise the customer is wrapped in a model, which triggers the delivery address
            // update.
            if (!dialog.ShowDialog().HasValue || dialog.Result == null)
                return;

            DocumentModel.Customer = new CustomerModel(dialog.Result);
        }

        [RelayCommand]
        private void CustomerClear()
        {
            DocumentModel.Customer = null;
        }

        [RelayCommand()]
        private async Task ReferenceDoubleClick()
        {
            if (SelectedLine == null)
                return;
            // A double click opens the product search only when the line has no reference typed;
            // otherwise it does nothing.
            if (String.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var dialog = new ProductSearchWindow(productPackagingTypeId: ProductType.PackagedEggId) { Owner = Window };
                var result = await dialog.ShowDialogSafeAsync();
                if (result != true || dialog.Result == null)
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

        /// <summary>
        /// Called when the reference cell loses focus; the bool reports whether the line now holds
        /// a product matching the entry. Load errors are shown and give false.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedLine == null)
                return false;

            try
            {
                if (String.IsNullOrWhiteSpace(SelectedLine.ProductReference))
                {
                    var dialog = new ProductSearchWindow(productPackagingTypeId: ProductType.PackagedEggId) { Owner = Window };
                    if (!dialog.ShowDialog().GetValueOrDefault() || dialog.Result == null)
                        return false;

                    await LoadProduct(SelectedLine, dialog.Result.Id!.Value);
                    return true;
                }

                // A reference equal to the current product's reference needs no reload, e.g.
                // product "A1" with "A1" typed returns true at once.
                if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
                    return true;

                // An unknown reference returns false without a message, leaving the line
                // unchanged.
                var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
                if (product == null)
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
        /// Fetches the product with the UOM-related includes and assigns it to the line. It throws
        /// when the product is missing or cannot be sold.
        /// </summary>
        protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
        {
            var product = await _productService.FindByIdAsync(
                                productId,
                                [nameof(Product.DefaultPurchaseUOM),
                                nameof(Product.DefaultSalesUOM),
                                nameof(Product.ProductType),
                                nameof(Product.ProductUoms),
                                nameof(Product.ProductUoms) + "." + nameof(ProductUom.UOM),
                                nameof(Product.StockTrackingType),
                                nameof(Product.UOM)]
                            ) ?? throw new Exception("Producto não encontrado");

            if (!product.CanBeSold)
                throw new Exception("Producto não disponivel para venda");

            // Setting Product also triggers the line handler that sets the UOM; the sales UOM
            // option is then chosen as the default sales one, else the first, else null.
            documentLine.Product = new ProductModel(product);
            documentLine.SelectedUomOption = documentLine.SalesUomOptions.FirstOrDefault(o => o.IsDefaultSalesUom) ?? documentLine.SalesUomOptions.FirstOrDefault();
        }

        /// <summary>
        /// Keyboard end-of-line hook: always appends a new empty line and reports it as handled.
        /// </summary>
        public bool OnEndOfLine()
        {
            AddLine();
            return true;
        }

        [RelayCommand()]
        public void AddLine()
        {
            var documentLine = new DocumentLineModel
            {

            };

            // The new empty line is appended and selected so editing continues on it; Save drops
            // lines that still have no product.
            DocumentModel.DocumentLines.Add(documentLine);
            SelectedLine = documentLine;
        }

        [RelayCommand()]
        public async Task AddProduct()
        {
            var productSearch = new ProductSearchWindow(productPackagingTypeId: ProductType.PackagedEggId) { Owner = Window };
            var result = productSearch.ShowDialog();
            if (result != true)
                return;

            if (productSearch.Result == null)
                return;

            var documentLine = new DocumentLineModel
            {

            };

            // The line is added before the product loads, so a failed load leaves an empty line in
            // the grid, which Save then drops.
            DocumentModel.DocumentLines.Add(documentLine);
            SelectedLine = documentLine;

            try
            {
                await LoadProduct(SelectedLine, productSearch.Result.Id!.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError(ex.Message, "Erro");
            }
        }

        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public async Task RemoveLine()
        {
            if (SelectedLine == null)
                return;

            // Selection stays at the removed position or moves to the new last line, e.g. removing
            // index 2 of 3 lines selects min(2, 1) = 1.
            var removedLineIndex = DocumentModel.DocumentLines.IndexOf(SelectedLine);
            DocumentModel.DocumentLines.Remove(SelectedLine);
            // When the last remaining line is removed, no other line is selected.
            if (DocumentModel.DocumentLines.Count == 0)
                return;

            var selectedLineIndex = int.Min(removedLineIndex, DocumentModel.DocumentLines.Count - 1);
            SelectedLine = DocumentModel.DocumentLines[selectedLineIndex];

            await Task.CompletedTask;
        }

        private bool CanRemoveLine() => !(SelectedLine == null);

        [RelayCommand()]
        public static void GridDoubleClick(DocumentLine selectedLine)
        {
        }

        [RelayCommand()]
        public void Cancel()
        {
            RequestClose?.Invoke();
        }
        /// <summary>
        /// Shows the validator's reason in an error dialog and returns false when the document is
        /// invalid.
        /// </summary>
        protected bool Validate(Document document)
        {
            var documentValidatorResult = _documentValidator.Validate(document);
            if (!documentValidatorResult.IsValid)
            {
                _messageDialogService.ShowError(documentValidatorResult.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Saves a clone of the model's entity, so edits to the clone do not touch the model on
        /// screen. On success the saved document is reloaded, which replaces the model and clears
        /// IsChanged. Confirm and cancel pass the target status. Calling Save directly skips
        /// CanSave, so those actions save even without pending edits.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save(DocumentStatus? newDocumentStatus = null)
        {
            var document = DocumentModel.GetEntity().GetClone();
            // Lines without a product are left out of the saved document.
            document.DocumentLines = document.DocumentLines.Where(dl => dl.Product != null).ToList();

            // Set document staus in case of "Confirm"
            if (newDocumentStatus is not null)
            {
                document.DocumentStatus = newDocumentStatus;
                document.DocumentStatusId = newDocumentStatus.Id;
            }

            if (!Validate(document))
                return;

            // The message depends on Id because an unsaved document has none before the first
            // save.
            var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var documentId = await _documentService.SaveDocumentAsync(document);
                await LoadDocumentAsync(documentId);

                _toastManager.Show(message, "Successo", "WindowArea");
            }
            catch (Exception ex)
            {
                // Failures show each message of the inner-exception chain on its own line,
                // outermost first.
                StringBuilder sb = new StringBuilder();
                Exception? currentEx = ex;
                while (currentEx != null)
                {
                    sb.AppendLine(currentEx.Message);
                    currentEx = currentEx.InnerException;
                }

                _messageDialogService.ShowError("Erro: " + sb?.ToString(), "Erro");
            }
        }
        protected bool CanSave()
        {
            return DocumentModel.IsChanged;
        }

        [RelayCommand(CanExecute = nameof(CanSaveAndConfirm))]
        public async Task SaveAndConfirm()
        {
            // Throws if no status with code "confirmed" is in DocumentStatuses; allowed only from
            // draft or open.
            var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "confirmed");
            await Save(newDocumentStatus);
        }
        protected bool CanSaveAndConfirm()
        {
            if (DocumentModel.DocumentStatus == null)
                return false;

            if (!new List<string> { "draft", "open" }.Contains(DocumentModel.DocumentStatus.Code))
                return false;

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanCancelDocument))]
        public async Task CancelDocument()
        {
            // Cancelling asks for confirmation, then saves the current edits together with the
            // "canceled" status.
            var docType = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if (docType != MessageDialogResult.Yes)
                return;

            // First throws if DocumentStatuses holds no "canceled" status.
            var newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
            await Save(newDocumentStatus);
        }
        protected bool CanCancelDocument()
        {
            if (DocumentModel.DocumentStatus == null)
                return false;

            if (!new List<string> { "draft", "open", "confirmed" }.Contains(DocumentModel.DocumentStatus.Code))
                return false;

            return true;
        }
        #endregion

        #region NAVIGATION ACTIONS

        [RelayCommand()]
        private void New()
        {
            // Starts a new document in place without asking about unsaved changes.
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
        /// Cancels a saved document through the service by status code rather than through Save, so
        /// unsaved edits on screen are not saved; the document is then reloaded to show its new
        /// status.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (!DocumentModel.Id.HasValue)
                return;

            var dialog = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if (dialog != MessageDialogResult.Yes)
                return;

            try
            {
                await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");
                await LoadDocumentAsync(DocumentModel.Id.Value);
            }
            catch (Exception ex)
            {
                _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Enabled for saved documents that are not already canceled.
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
        /// Navigation stays within the current document type and series; without a series none of
        /// these commands do anything.
        /// </summary>
        [RelayCommand()]
        private async Task First()
        {
            if (_ecDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetFirstAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            // A result with the shown document's Id is ignored, so the current model is not
            // reloaded and replaced.
            if (document == null || document.Id == DocumentModel.Id)
                return;

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand()]
        private async Task Next()
        {
            // Next and Previous need a saved document as reference point; First and Last do not.
            if (DocumentModel.Id == null)
                return;

            if (_ecDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetNextAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
                return;

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand()]
        private async Task Previous()
        {
            if (DocumentModel.Id == null)
                return;

            if (_ecDocumentType == null || DocumentModel.Series == null)
                return;

            var document = await _documentService.GetPreviousAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
                return;

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand()]
        private async Task Last()
        {
            if (_ecDocumentType == null || DocumentModel.Series == null)
                return;

            // Loads the last document of the current series; the service decides which document
            // counts as last.
            var document = await _documentService.GetLastAsync(_ecDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            if (document == null || document.Id == DocumentModel.Id)
                return;

            await LoadDocumentAsync(document.Id!.Value);
        }
        #endregion
    }
}
