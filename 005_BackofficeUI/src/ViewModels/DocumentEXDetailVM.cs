/*
 * Backs a WPF screen that creates, edits, saves and browses documents of the "EX" document type.
 * Construction starts an unawaited load that first fills the lookup data (document type, status
 * mappings, pallet type, statuses, the terminal's series and building, carriers, origin locations,
 * series and UOMs). It then either builds a blank document or loads an existing one. Each of
 * PrepareNewDocument, DuplicateDocument and LoadDocumentAsync replaces DocumentModel, hooks its
 * PropertyChanged and refreshes button visibility. Lines can be pulled from a customer's origin
 * document, given products by reference, packed onto new pallets, saved with a status change,
 * printed, and paged through within the current series.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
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

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentEXDetailVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly SessionManager _sessionManager;
        private readonly ICarrierService _carrierService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly ILocationService _locationService;
        private readonly ILogger<DocumentEXDetailVM> _logger;
        private readonly ILotTypeService _lotTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IUOMService _uomService;
        /// <summary>
        /// Used only by Validate, which runs it against the cloned entity that Save is about to
        /// send.
        /// </summary>
        private readonly DocumentValidator _documentValidator = new DocumentValidator();

        /// <summary>
        /// Set by RefreshData to the first document type whose Code is "EX"; later steps
        /// dereference its Id, so RefreshData must finish before any of them.
        /// </summary>
        private DocumentType _exDocumentType = null!;
        /// <summary>
        /// Holds mappings for every document type. GetInitialDocumentStatus filters them by the EX
        /// type, and LoadDocumentAsync uses them to decide IsClosed.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = [];
        /// <summary>
        /// The handling unit type whose Code equals HandlingUnitType.PalletCode; PackLines stamps
        /// its Id on every pallet it creates.
        /// </summary>
        private HandlingUnitType _palletHandlingUnitType = null!;
        private Terminal _terminal = null!;
        /// <summary>
        /// The terminal's location, or that location's parent when it has one.
        /// RefreshOriginLocations uses its Id as the parent filter.
        /// </summary>
        private Location _terminalBuilding = null!;
        /// <summary>
        /// The terminal's series, used by PrepareNewDocument as the default series of a new
        /// document.
        /// </summary>
        private Series? _terminalSeries;
        /// <summary>
        /// Raised by Cancel and when initialization fails; the view is expected to close in
        /// response.
        /// </summary>
        public event Action? RequestClose;
        /// <summary>
        /// Owner of every dialog this view model opens; the view must assign it before any dialog
        /// command runs.
        /// </summary>
        public Window Window { get; set; } = null!;

        /// <summary>
        /// Replacing the model updates IsEditMode and DocumentTitle and re-evaluates every command
        /// listed here. IsConfirmButtonVisible and IsCancelDocumentButtonVisible are not listed, so
        /// RefreshVisibilities has to be called by hand.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
        [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintPalletLabelsCommand))]
        [NotifyCanExecuteChangedFor(nameof(OriginDocumentSearchCommand))]
        private DocumentModel documentModel = new DocumentModel();

        /// <summary>
        /// Pallets referenced by line allocations. It is filled from the loaded document's
        /// allocations and grows through PackLines and LineDetails.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<HandlingUnit> handlingUnits = [];

        [ObservableProperty]
        private ObservableCollection<DocumentStatus> documentStatuses = [];

        [ObservableProperty]
        private ObservableCollection<Location> originLocations = [];

        /// <summary>
        /// A plain List raises no change notification, so adding items here is not seen by bindings
        /// unless the property is reassigned.
        /// </summary>
        [ObservableProperty]
        private List<UOM> uoms = [];

        [ObservableProperty]
        private List<Series> series = [];

        [ObservableProperty]
        private List<Carrier> carriers = [];

        /// <summary>
        /// The grid's current line. Reference, quantity and remove commands act on it, and changing
        /// it re-evaluates RemoveLineCommand and PackLinesCommand.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
        private DocumentLineModel? selectedLine = null;

        /// <summary>
        /// Comma-separated barcodes of SourceDocuments, rebuilt on every change to that collection.
        /// </summary>
        [ObservableProperty]
        private string sourceDocumentString = string.Empty;

        /// <summary>
        /// True when the loaded document's type and status map to a final status. New and
        /// duplicated documents reset it to false, and it is passed into the line detail dialog.
        /// </summary>
        [ObservableProperty]
        private bool isClosed = false;

        /// <summary>
        /// Saved documents show the type description plus the barcode, for example "Desc B123"; new
        /// ones show "Criar Desc". A null type makes the description part empty.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                if (DocumentModel.Id.HasValue)
                {
                    return _exDocumentType?.Description + " " + DocumentModel.Barcode;
                }
                else
                {
                    return "Criar " + _exDocumentType?.Description;
                }
            }
        }

        /// <summary>
        /// Origin documents whose lines have been copied in. Its CollectionChanged handler keeps
        /// SourceDocumentString in step.
        /// </summary>
        private readonly ObservableCollection<Document> SourceDocuments = [];

        /// <summary>
        /// True only for the "open" and "draft" status codes; false when the status is null.
        /// </summary>
        public bool IsConfirmButtonVisible =>
            DocumentModel.DocumentStatus?.Code == "open" ||
            DocumentModel.DocumentStatus?.Code == "draft";

        /// <summary>
        /// Like IsConfirmButtonVisible, but also requires the document to have been saved (Id
        /// present).
        /// </summary>
        public bool IsCancelDocumentButtonVisible =>
            DocumentModel.Id.HasValue &&
            (DocumentModel.DocumentStatus?.Code == "open" ||
             DocumentModel.DocumentStatus?.Code == "draft");

        /// <summary>
        /// A null documentId opens a blank document; any other value loads that document.
        /// </summary>
        public DocumentEXDetailVM(Guid? documentId = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _carrierService = ServiceLocator.GetRequiredService<ICarrierService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentEXDetailVM>>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Subscribed before loading starts so that source documents added by LoadDocumentAsync
            // already update SourceDocumentString.
            SourceDocuments.CollectionChanged += SourceDocuments_CollectionChanged;
            // Not awaited, so the constructor returns before any data is loaded. Failures are
            // handled inside InitializeAsync.
            InitializeAsync(documentId);
        }

        private void SourceDocuments_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            SourceDocumentString = string.Join(", ", SourceDocuments.Select(d => d.Barcode));
        }

        /// <summary>
        /// RefreshData runs first because both branches look up statuses, series, carriers and
        /// locations in the refreshed collections. Any exception is logged, shown in a dialog and
        /// followed by RequestClose.
        /// </summary>
        private async Task InitializeAsync(Guid? documentId)
        {
            try
            {
                await RefreshData();
                if (documentId is null)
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
                _logger.LogError(ex, $"{nameof(DocumentEXDetailVM)}.{nameof(InitializeAsync)}");
                _messageDialogService.Show(ex.Message, "Erro interno");
                RequestClose?.Invoke();
            }
        }

        /// <summary>
        /// The order matters. The EX type must exist before statuses are queried by its Id, and the
        /// terminal's building must be resolved before origin locations are filtered by it. Only
        /// the four independent lists load in parallel. First throws when no EX type or pallet type
        /// exists.
        /// </summary>
        protected async Task RefreshData()
        {
            var allDocumentTypes = await _documentTypeService.GetAllAsync();
            _exDocumentType = allDocumentTypes.First(t => t.Code == "EX");

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

            await RefreshDocumentStatuses();

            await RefreshTerminal();
            await Task.WhenAll(
                RefreshCarriersAsync(),
                RefreshOriginLocations(),
                RefreshSeries(),
                RefreshUOMs());
        }

        protected async Task RefreshDocumentStatuses()
        {
            // Runs on the UI thread because DocumentStatuses is a bound ObservableCollection.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Statuses come out in mapping SortOrder. Mappings whose DocumentStatus was not
                // loaded are skipped.
                var mappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_exDocumentType!.Id!.Value, [nameof(DocumentStatus)]);
                var documentStatuses = mappings
                    .OrderBy(dsm => dsm.SortOrder)
                    .Where(dsm => dsm.DocumentStatus is not null)
                    .Select(dsm => dsm.DocumentStatus!)
                    .ToList();

                DocumentStatuses.Clear();
                foreach (var sc in documentStatuses)
                {
                    DocumentStatuses.Add(sc);
                }
            });
        }

        /// <summary>
        /// Needs a terminal id in the session, and a terminal with a series and a location. Only
        /// one level of parent is climbed: a terminal in a room whose parent is a building resolves
        /// to that building.
        /// </summary>
        protected async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
                _terminal = terminal!;

                var series = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
                _terminalSeries = series;

                var terminalLocation = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
                _terminalBuilding = terminalLocation!;

                if (_terminalBuilding.ParentId is not null)
                {
                    var terminalParentLocation = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
                    _terminalBuilding = terminalParentLocation!;
                }
            });
        }

        protected async Task RefreshCarriersAsync()
        {
            // The fetch runs off the UI thread; only the list update is marshalled to it.
            var carriers = await _carrierService.GetAllAsync();
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Carriers.Clear();
                foreach (var carrier in carriers)
                {
                    Carriers.Add(carrier);
                }

                // Reassigning a copy makes the generated setter raise PropertyChanged, because
                // adding to a List notifies nothing.
                Carriers = [.. Carriers];
            });
        }

        protected async Task RefreshSeries()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var allSeries = await _seriesService.GetAllAsync();

                // The selection is remembered by Id and cleared, so it can be re-pointed to the
                // matching instance in the reloaded list; it becomes null if that series no longer
                // exists.
                var selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;

                Series.Clear();
                foreach (var s in allSeries)
                {
                    Series.Add(s);
                }

                Series = [.. Series];

                if (selectedSeriesId is not null)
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
                foreach (var item in uoms)
                {
                    Uoms.Add(item);
                }
            });
        }

        /// <summary>
        /// Lists stock-holding locations under the terminal's building. It keeps the current origin
        /// when its Id is still present and otherwise picks the first location. With an empty list
        /// the origin stays null.
        /// </summary>
        protected async Task RefreshOriginLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var filter = new LocationFilter
                {
                    HasStock = true,
                    ParentId = _terminalBuilding.Id!.Value
                };
                var ssList = await _locationService.GetAllAsync(null, filter);

                Guid? selectedPavilionId = null;
                if (DocumentModel.OriginLocation is not null)
                {
                    selectedPavilionId = DocumentModel.OriginLocation.Id;
                }

                OriginLocations.Clear();
                foreach (var item in ssList)
                {
                    OriginLocations.Add(item);
                }

                DocumentModel.OriginLocation = null;

                if (selectedPavilionId is not null)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);
                }

                if (DocumentModel.OriginLocation is null && OriginLocations.Count > 0)
                {
                    DocumentModel.OriginLocation = OriginLocations.FirstOrDefault();
                }
            });
        }

        /// <summary>
        /// Finds the EX mapping flagged IsInitial and returns the matching instance from
        /// DocumentStatuses. Both First calls throw if nothing matches, so statuses must already be
        /// loaded.
        /// </summary>
        private DocumentStatus GetInitialDocumentStatus()
        {
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
                m.DocumentTypeId == _exDocumentType?.Id &&
                m.IsInitial);

            return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        }

        /// <summary>
        /// Needed after every model swap, since these two properties are not tied to the
        /// DocumentModel setter.
        /// </summary>
        private void RefreshVisibilities()
        {
            OnPropertyChanged(nameof(IsConfirmButtonVisible));
            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
        }

        /// <summary>
        /// Defaults are today's date, the initial status and the terminal's series taken from the
        /// Series list (null if it is not listed). The origin is the first location that can store
        /// finished products, else the first location, else null.
        /// </summary>
        private void PrepareNewDocument()
        {
            DocumentModel = new DocumentModel
            {
                Date = DateTime.Today,
                DocumentType = _exDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries!.Id),
                OriginLocation = OriginLocations.FirstOrDefault(l => l.CanStoreFinishedProducts) ?? OriginLocations.FirstOrDefault(),
            };
            IsClosed = false;

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            RefreshVisibilities();
        }

        /// <summary>
        /// Copies the current document as a new, unsaved one. Clearing Id makes Save create a
        /// record. Clearing each line's allocations drops stock picks and pallet assignments, and
        /// date and status are reset as for a new document.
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
            };
            IsClosed = false;

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            RefreshVisibilities();
        }

        /// <summary>
        /// Throws if the document is missing or has no line collection. Carrier and Series are
        /// swapped for the matching instances in the lookup lists, or null when none matches, so
        /// selections refer to listed items.
        /// </summary>
        public async Task LoadDocumentAsync(Guid documentId)
        {
            var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentEXIncludes);
            if (document is null)
            {
                throw new Exception("Documento não encontrado");
            }
            if (document.DocumentLines is null)
            {
                throw new Exception("Documento sem linhas");
            }

            if (document.Carrier is not null)
            {
                document.Carrier = Carriers.FirstOrDefault(c => c.Id == document.Carrier.Id);
            }

            if (document.Series is not null)
            {
                document.Series = Series.FirstOrDefault(c => c.Id == document.Series.Id);
            }

            DocumentModel = new DocumentModel(document);
            if (DocumentModel.DocumentStatus is not null)
            {
                // The list instance is reused when present. A status not mapped for EX is appended
                // instead, so it can still be displayed.
                var rec = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
                if (rec is null)
                {
                    DocumentStatuses.Add(DocumentModel.DocumentStatus);
                }
                else
                {
                    DocumentModel.DocumentStatus = rec;
                }
            }

            // Gathers the destination pallet ids from every allocation of every line and loads
            // those pallets into HandlingUnits.
            var handlingUnitIds = document.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? [])
                .Where(dla => dla.DestinationHandlingUnitId is not null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();
            var handlingUnits = await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
            HandlingUnits.Clear();
            foreach (var hu in handlingUnits)
            {
                HandlingUnits.Add(hu);
            }

            // Each origin document is fetched once, however many lines point at it.
            var sourceDocumentIds = document.DocumentLines
                .Where(dl => dl.OriginDocumentId is not null)
                .Select(dl => dl.OriginDocumentId!.Value)
                .Distinct()
                .ToList();
            var filter = new DocumentFilter
            {
                Ids = sourceDocumentIds,
            };
            var sourceDocuments = await _documentService.GetAllAsync(null, filter);
            SourceDocuments.Clear();
            foreach (var sc in sourceDocuments)
            {
                SourceDocuments.Add(sc);
            }

            // First throws if no mapping exists for this document's type and status.
            var documentDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m =>
                m.DocumentTypeId == document.DocumentTypeId &&
                m.DocumentStatusId == document.DocumentStatusId);
            IsClosed = documentDocumentStatusMapping.IsFinal;

            // Reset after the normalisation above so that those assignments do not count as user
            // edits and Save stays disabled.
            DocumentModel.IsChanged = false;
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            RefreshVisibilities();
        }

        /// <summary>
        /// A change to IsChanged re-evaluates Save. A change of customer re-evaluates origin search
        /// and sets the delivery address to that customer's first address, or null.
        /// </summary>
        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(DocumentModel.IsChanged))
            {
                SaveCommand.NotifyCanExecuteChanged();
            }
            if (e.PropertyName == nameof(DocumentModel.Customer))
            {
                OriginDocumentSearchCommand.NotifyCanExecuteChanged();

                DocumentModel.DeliveryCustomerAddress = DocumentModel.Customer?.CustomerAddresses?.FirstOrDefault();
            }
        }

        /// <summary>
        /// Searches active customers with their addresses loaded. Only a null dialog result or a
        /// null Result aborts; otherwise the chosen customer replaces the current one.
        /// </summary>
        [RelayCommand]
        private void CustomerSearch()
        {
            string[] includes = [nameof(CustomerModel.CustomerAddresses)];

            var filter = new CustomerFilter
            {
                IsActive = true,
            };

            var customerSearchWindow = new CustomerSearchWindow(filter, includes)
            {
                Owner = Window,
            };
            if (customerSearchWindow.ShowDialog() is null)
            {
                return;
            }
            if (customerSearchWindow.Result is null)
            {
                return;
            }

            DocumentModel.Customer = new CustomerModel(customerSearchWindow.Result);
        }

        [RelayCommand]
        private void CustomerClear()
        {
            DocumentModel.Customer = null;
        }

        /// <summary>
        /// Acts only when the selected line has a blank reference and an origin location is set. It
        /// opens a product search scoped to that location and loads the chosen product.
        /// </summary>
        [RelayCommand]
        private async Task ReferenceDoubleClick()
        {
            if (SelectedLine is null)
            {
                return;
            }
            if (DocumentModel.OriginLocation is null)
            {
                return;
            }

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var stock = DocumentModel.OriginLocation;

                var productSearchWindow = new Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow(null, stock) { Owner = Window };
                if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result is null)
                {
                    return;
                }
                await LoadProduct(SelectedLine, productSearchWindow.Result.Id!.Value);
            }
        }

        /// <summary>
        /// Returns true once the line holds a product matching its reference. It returns false when
        /// there is no line or origin, when the search is cancelled, or when the typed reference is
        /// unknown. If the reference equals the current product's, nothing is reloaded and the
        /// existing allocations stay.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedLine is null)
            {
                return false;
            }
            if (DocumentModel.OriginLocation is null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var stock = DocumentModel.OriginLocation;

                var productSearchWindow = new Shared.Client.Wpf.BackofficeWindows.ProductSearchWindow(null, stock) { Owner = Window };
                if (productSearchWindow.ShowDialog() != true || productSearchWindow.Result is null)
                {
                    return false;
                }
                await LoadProduct(SelectedLine, productSearchWindow.Result.Id!.Value);

                return true;
            }

            if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
            {
                return true;
            }

            var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference);
            if (product is null)
            {
                return false;
            }
            await LoadProduct(SelectedLine, product.Id!.Value);
            return true;
        }

        /// <summary>
        /// Throws if the product is missing. Any previous allocations, including ones already on
        /// pallets, are replaced by a single allocation for the line's quantity and UOM. For
        /// example, a line with quantity 5 gets one allocation of 5 for the new product.
        /// </summary>
        public async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
        {
            string[] includes = [nameof(Product.EggProductionSystem), 
                nameof(Product.ProductType), 
                nameof(Product.ProductPackagings),
                nameof(Product.StockTrackingType),
                nameof(Product.UOM)];

            var product = await _productService.FindByIdAsync(productId, includes) ?? throw new Exception("Produto não encontrado");
            var productModel = new ProductModel(product);
            documentLine.Product = productModel;

            documentLine.DocumentLineAllocations.Clear();
            documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel
            {
                Product = productModel.GetEntity(),
                Quantity = documentLine.Quantity,
                UOM = documentLine.UOM,
            });
        }

        /// <summary>
        /// Copies the line quantity into its allocation only when there is exactly one allocation
        /// and it holds 0 or less. For example, line quantity 12 with allocation 0 becomes 12,
        /// while an allocation of 8 is left alone.
        /// </summary>
        [RelayCommand]
        private void QuantityLostFocus()
        {
            if (SelectedLine is null)
            {
                return;
            }

            if (SelectedLine.Quantity == 0 ||
                SelectedLine.DocumentLineAllocations.Count != 1)
            {
                return;
            }

            var allocation = SelectedLine.DocumentLineAllocations[0];
            if (allocation.Quantity > 0)
            {
                return;
            }

            allocation.Quantity = SelectedLine.Quantity;
        }

        /// <summary>
        /// Always appends a new line and reports success.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddLine();

            return true;
        }

        /// <summary>
        /// Builds a map from each origin document to the origin line ids already copied, so the
        /// search window can tell what has been used. Series and customer are both dereferenced;
        /// CanExecute only ensures the customer.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanOriginDocumentSearch))]
        public async Task OriginDocumentSearch()
        {
            Dictionary<Guid, List<Guid>> selectedOriginDocumentDict = [];
            foreach (var dl in DocumentModel.DocumentLines)
            {
                if (dl.OriginDocumentId == null)
                {
                    continue;
                }
                if (dl.OriginDocumentLineId == null)
                {
                    continue;
                }
                if (!selectedOriginDocumentDict.ContainsKey(dl.OriginDocumentId.Value))
                {
                    selectedOriginDocumentDict.Add(dl.OriginDocumentId.Value, []);
                }
                selectedOriginDocumentDict[dl.OriginDocumentId.Value].Add(dl.OriginDocumentLineId.Value);
            }

            var documentECSearchWindow = new DocumentECSearchWindow(DocumentModel.Series!.Id!.Value, DocumentModel.Customer!.Id!.Value, selectedOriginDocumentDict)
            {
                Owner = Window
            };
            if (documentECSearchWindow.ShowDialog() != true)
            {
                return;
            }

            var document = documentECSearchWindow.Result;
            if (document is null)
            {
                return;
            }
            if (document.DocumentLines is null)
            {
                return;
            }

            // The window's result only identifies which lines were chosen. The document is then
            // reloaded with full includes, and those ids pick the lines to copy.
            var documentLineIds = document.DocumentLines.Select(dl => dl.Id).ToList();

            document = await _documentService.FindByIdAsync(document.Id!.Value, DocumentUtil.DocumentECIncludes);
            if (document is null)
            {
                return;
            }
            if (document.DocumentLines is null)
            {
                return;
            }

            // Removes the first listed source document and its lines. When only one origin is
            // present, the new selection replaces it.
            OriginDocumentClear();

            var orderedDocumentLinesToAdd = document.DocumentLines.Where(dl => documentLineIds.Contains(dl.Id));
            // An Information line with this origin acts as the group header. Without one, a header
            // is appended and the lines follow it; with one, the lines go right after the last
            // line of that origin.
            var originDocumentLine = DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == document.Id && l.DocumentLineType == DocumentLineType.Information);
            int insertPosition = DocumentModel.DocumentLines.Count;
            if (originDocumentLine is null)
            {
                DocumentModel.DocumentLines.Add(
                    new DocumentLineModel
                    {
                        DocumentLineType = DocumentLineType.Information,
                        Description = "Referente ao documento " + document.Barcode,
                        OriginDocument = document,
                    }
                );
                insertPosition = DocumentModel.DocumentLines.Count;
            }
            else
            {
                var lastLineWithSameDocumentId = DocumentModel.DocumentLines.LastOrDefault(l => l.OriginDocumentId == document.Id);
                if (lastLineWithSameDocumentId is not null)
                {
                    insertPosition = DocumentModel.DocumentLines.IndexOf(lastLineWithSameDocumentId) + 1;
                }
            }

            foreach (var documentLine in orderedDocumentLinesToAdd)
            {
                // Origin lines already present, matched by OriginDocumentLineId, are skipped.
                if (DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentLineId == documentLine.Id) is not null)
                {
                    continue;
                }

                documentLine.OrderedQuantity = documentLine.Quantity;
                documentLine.Quantity = 0m;
                documentLine.OriginDocumentId = document.Id;
                documentLine.OriginDocumentLineNumber = documentLine.LineNumber;
                documentLine.LineNumber = 0;
                documentLine.OriginDocumentLineId = documentLine.Id;
                documentLine.Id = null;

                DocumentModel.DocumentLines.Insert(insertPosition, new DocumentLineModel(documentLine));
                insertPosition++;
            }

            SelectedLine = DocumentModel.DocumentLines.LastOrDefault();

            // Adding the document also refreshes SourceDocumentString.
            if (SourceDocuments.FirstOrDefault(d => d.Id == document.Id) is null)
            {
                SourceDocuments.Add(document);
            }

            await Task.CompletedTask;
        }

        protected bool CanOriginDocumentSearch()
        {
            return DocumentModel.Customer is not null;
        }

        /// <summary>
        /// Removes only the first source document and every line carrying its id, header included.
        /// Does nothing when none is listed.
        /// </summary>
        [RelayCommand]
        protected void OriginDocumentClear()
        {
            var originDocument = SourceDocuments.FirstOrDefault();
            if (originDocument is null)
            {
                return;
            }

            foreach (var dl in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocument.Id).ToList())
            {
                DocumentModel.DocumentLines.Remove(dl);
            }

            SourceDocuments.Remove(originDocument);
        }

        /// <summary>
        /// The dialog edits a clone, so cancelling leaves the grid line untouched. It also gets a
        /// copy of the pallet list, so pallets it creates are merged back only on confirmation.
        /// </summary>
        [RelayCommand]
        public void LineDetails(DocumentLineModel? selectedLineModel)
        {
            if (selectedLineModel is null)
            {
                return;
            }

            var documentLine = selectedLineModel.GetEntity().GetClone();

            var tempHandlingUnits = HandlingUnits.ToList();
            var detailDialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, documentLine, tempHandlingUnits) { Owner = Window };
            if (detailDialog.ShowDialog() != true || detailDialog.Result is null)
            {
                return;
            }

            // Looked up again after the dialog closes; if the line is no longer in the grid, the
            // result is discarded.
            var lineIndex = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
            if (lineIndex < 0)
            {
                return;
            }

            foreach (var item in tempHandlingUnits)
            {
                if (!HandlingUnits.Contains(item))
                {
                    HandlingUnits.Add(item);
                }
            }

            var newDocumentLineModel = new DocumentLineModel(detailDialog.Result);
            newDocumentLineModel.RecalculateQuantity();

            // necessário para forçar o refresh
            DocumentModel.DocumentLines.RemoveAt(lineIndex);
            DocumentModel.DocumentLines.Insert(lineIndex, newDocumentLineModel);
        }

        [RelayCommand]
        public async Task AddLine()
        {
            var documentline = new DocumentLineModel();
            DocumentModel.DocumentLines.Add(documentline);
            SelectedLine = documentline;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Puts every allocation that has no destination pallet onto one new pallet. Shows an error
        /// when there are none.
        /// </summary>
        [RelayCommand]
        public void PackLines()
        {
            var documentLineAllocationModels = DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Where(dla => dla.DestinationHandlingUnit is null)
                .ToList();
            if (documentLineAllocationModels.Count == 0)
            {
                _messageDialogService.ShowError("Não existem produtos para paletizar", "Erro Validação");
                return;
            }

            // The counter is one more than the highest counter among unsaved pallets (Id null), or
            // 1 when there are none. For example, unsaved counters 1 and 2 give 3 and
            // "SSCC00000003".
            var counter = HandlingUnits
                .Where(hu => hu.Id is null)
                .Max(hu => (int?)hu.Counter).GetValueOrDefault() + 1;
            var newHanldingUnit = new HandlingUnit
            {
                HandlingUnitTypeId = _palletHandlingUnitType.Id,
                Counter = counter,
                HandlingUnitIdentifier = $"SSCC{counter:D8}",
            };
            HandlingUnits.Add(newHanldingUnit);

            foreach (var allocation in documentLineAllocationModels)
            {
                allocation.DestinationHandlingUnit = newHanldingUnit;
            }
        }

        private bool CanPackLines()
        {
            var allAllocations = DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations);
            if (!allAllocations.Any(dla => dla.DestinationHandlingUnit is null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// When the removed line came from an origin document, its group may be removed too.
        /// Removing the header removes all of that origin's lines and its source document. Removing
        /// the last non-header line leaves a lone header, which is removed the same way.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public void RemoveLine()
        {
            if (SelectedLine is null)
            {
                return;
            }
            var itemIndex = DocumentModel.DocumentLines.IndexOf(SelectedLine);
            var itemType = SelectedLine.DocumentLineType;
            var originDocumentId = SelectedLine.OriginDocumentId;

            DocumentModel.DocumentLines.Remove(SelectedLine);

            if (DocumentModel.DocumentLines.Count == 0)
            {
                return;
            }

            if (originDocumentId is not null)
            {
                if (itemType == DocumentLineType.Information)
                {
                    foreach (var dl in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList())
                    {
                        DocumentModel.DocumentLines.Remove(dl);
                    }
                    var doc = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                    if (doc is not null)
                    {
                        SourceDocuments.Remove(doc);
                    }
                }
                else if (DocumentModel.DocumentLines.FirstOrDefault(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType == DocumentLineType.Information) is not null &&
                    DocumentModel.DocumentLines.Any(l => l.OriginDocumentId == originDocumentId && l.DocumentLineType != DocumentLineType.Information) == false)
                {
                    foreach (var dl in DocumentModel.DocumentLines.Where(l => l.OriginDocumentId == originDocumentId).ToList())
                    {
                        DocumentModel.DocumentLines.Remove(dl);
                    }
                    var doc = SourceDocuments.FirstOrDefault(d => d.Id == originDocumentId);
                    if (doc is not null)
                    {
                        SourceDocuments.Remove(doc);
                    }
                }
            }

            if (DocumentModel.DocumentLines.Count == 0)
            {
                return;
            }

            // Selects the line now at the old index, clamped to the end. For example, removing
            // index 4 of 5 lines selects index 3.
            var newItemIndex = int.Min(itemIndex, DocumentModel.DocumentLines.Count - 1);
            SelectedLine = DocumentModel.DocumentLines[newItemIndex];
        }

        private bool CanRemoveLine()
        {
            return SelectedLine is not null;
        }

        /// <summary>
        /// Does nothing.
        /// </summary>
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
        /// On failure, shows the validator's reason and returns false.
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
        /// Saves a clone of the current model. Lines that are neither Information nor PackAllLines
        /// and have no product, such as blank lines from AddLine, are dropped. An optional status
        /// overrides the current one before validation, so the rules see the target status.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task Save(DocumentStatus? newDocumentStatus = null)
        {
            var document = DocumentModel.GetEntity().GetClone();
            document.DocumentLines = [.. document.DocumentLines.Where(dl => dl.DocumentLineType == DocumentLineType.Information || dl.DocumentLineType == DocumentLineType.PackAllLines || dl.Product is not null)];

            if (newDocumentStatus is not null)
            {
                document.DocumentStatus = newDocumentStatus;
                document.DocumentStatusId = newDocumentStatus.Id;
            }

            if (!Validate(document))
            {
                return;
            }

            if (document.DocumentStatus.Code == "finished")
            {
                // Closing as "finished" asks for confirmation when any line's ordered quantity
                // exceeds its allocated total. For example, ordered 10 against allocations of 4
                // and 3 (7) triggers the prompt.
                if (document.DocumentLines.Any(dl => dl.OrderedQuantity > (dl.DocumentLineAllocations ?? []).Sum(dla => dla.Quantity)))
                {
                    if (_messageDialogService.Show("Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Warning) == MessageDialogResult.No)
                    {
                        return;
                    }
                }
            }

            // Chosen before saving, while a missing Id still means the record is new.
            string message = document.Id is null ? "Registo Criado!" : "Registo Atualizado!";
            try
            {
                var documentId = await _documentService.SaveDocumentAsync(document);

                // Reloading from the returned id refreshes the model from stored data and clears
                // IsChanged.
                await LoadDocumentAsync(documentId);

                _toastManager.Show(message, "Successo");
            }
            catch (Exception ex)
            {
                // Joins the messages of the whole inner-exception chain, one per line.
                System.Text.StringBuilder errorMessages = new System.Text.StringBuilder();
                while (ex != null)
                {
                    errorMessages.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }
                _messageDialogService.ShowError("Erro: " + errorMessages, "Erro");
            }
        }

        protected bool CanSave()
        {
            return DocumentModel.IsChanged;
        }

        /// <summary>
        /// Calling Save directly skips CanSave, so this runs even when nothing has changed. First
        /// throws if no "finished" status is mapped for EX.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSaveAndFinish))]
        public async Task SaveAndFinish()
        {
            var documentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
            await Save(documentStatus);
        }

        /// <summary>
        /// Allowed only while the status code is "draft" or "open".
        /// </summary>
        protected bool CanSaveAndFinish()
        {
            if (DocumentModel.DocumentStatus is null)
            {
                return false;
            }
            List<string> documentStatusAllowedToClose = [
                "draft",
                "open",
            ];

            if (!documentStatusAllowedToClose.Contains(DocumentModel.DocumentStatus.Code!))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Requires OK on the warning, then saves with the "canceled" status. Pending edits are
        /// validated and saved along with it.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanCancelDocument))]
        public async Task CancelDocument()
        {
            if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Warning) != MessageDialogResult.OK)
            {
                return;
            }

            var documentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");
            await Save(documentStatus);
        }

        protected bool CanCancelDocument()
        {
            if (DocumentModel.DocumentStatus is null)
            {
                return false;
            }

            List<string> documentStatusAllowedToClose = [
                "draft",
                "open",
            ];

            if (!documentStatusAllowedToClose.Contains(DocumentModel.DocumentStatus.Code!))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Printing needs a saved document, since the dialog is given the document Id.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPrintDocument))]
        private void PrintDocument()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            var window = new DocumentPrintDialog(DocumentModel.Id.Value)
            {
                Owner = Window,
            };
            window.ShowDialog();
        }

        private bool CanPrintDocument()
        {
            if (DocumentModel.Id is null)
            {
                return false;
            }

            return true;
        }

        [RelayCommand(CanExecute = nameof(CanPrintPalletLabels))]
        private void PrintPalletLabels()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            new PalletLabelsPrintDialog(DocumentModel.Id.Value)
            {
                Owner = Window
            }.ShowDialog();
        }

        private bool CanPrintPalletLabels()
        {
            if (DocumentModel.Id is null)
            {
                return false;
            }

            return true;
        }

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
        /// Does not delete. After confirmation, the service sets the stored document's status to
        /// "canceled" by code, and the document is reloaded. Unsaved edits are not sent.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            if (_messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Warning) != MessageDialogResult.OK)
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
                _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Allowed for saved documents that are not already canceled.
        /// </summary>
        protected bool CanDelete()
        {
            if (DocumentModel.Id is null)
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
        /// Jumps to the first EX document of the current series; it also works from an unsaved
        /// document. Nothing is reloaded when the result is the document already shown.
        /// </summary>
        [RelayCommand]
        private async Task First()
        {
            if (_exDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            var newRecord = await _documentService.GetFirstAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            if (newRecord is null || newRecord.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(newRecord.Id!.Value);
        }

        /// <summary>
        /// Needs a saved document as the anchor for finding the next one in the same type and
        /// series.
        /// </summary>
        [RelayCommand]
        private async Task Next()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            if (_exDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            var newRecord = await _documentService.GetNextAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (newRecord is null || newRecord.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(newRecord.Id!.Value);
        }

        /// <summary>
        /// Same anchoring as Next, moving back one document.
        /// </summary>
        [RelayCommand]
        private async Task Previous()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            if (_exDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            var newRecord = await _documentService.GetPreviousAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value, DocumentModel.Id.Value);
            if (newRecord is null || newRecord.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(newRecord.Id!.Value);
        }

        /// <summary>
        /// Mirror of First, jumping to the last document of the series.
        /// </summary>
        [RelayCommand]
        private async Task Last()
        {
            if (_exDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            var newRecord = await _documentService.GetLastAsync(_exDocumentType.Id!.Value, DocumentModel.Series.Id!.Value);
            if (newRecord is null || newRecord.Id == DocumentModel.Id)
            {
                return;
            }
            await LoadDocumentAsync(newRecord.Id!.Value);
        }
    }
}
