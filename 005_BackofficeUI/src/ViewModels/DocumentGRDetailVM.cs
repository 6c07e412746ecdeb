/*
 * Edits documents of the type whose code is "GR": it loads lookup data, then either starts a blank
 * document or loads an existing one, and lets the user edit lines, load raw-egg products by
 * reference, pack allocations onto new pallets, save, cancel and page through documents of the
 * same series. The constructor resolves services and starts InitializeAsync. InitializeAsync must
 * finish RefreshData before PrepareNewDocument or LoadDocumentAsync, because both read the cached
 * document type, status mappings, statuses, series and locations. DocumentModel is the shared
 * state; every instance assigned here gets DocumentModel_PropertyChanged attached, so a new origin
 * location re-derives the egg production system and reloads destinations. Save copies the header
 * locations into all allocations, drops lines without a product, validates, saves and reloads the
 * stored document.
 */
using CloneExtensions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Managers;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.Common.Util;
using Shared.Common.Validators;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Views;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentGRDetailVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly SessionManager _sessionManager;
        private readonly IDocumentService _documentService;
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly ILotTypeService _lotTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly IProductTypeService _productTypeService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IUOMService _uomService;
        private readonly ILocationService _locationService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Checks the whole document entity in Validate before it is sent to the document service.
        /// </summary>
        private readonly DocumentValidator _documentValidator = new();

        /// <summary>
        /// Lookups cached by RefreshData; the methods below call .Id.Value or First on them, so
        /// they must be filled before any document is prepared or loaded.
        /// </summary>
        private DocumentType _grDocumentType;
        private List<EggProductionSystem> _eggProductionSystems = new();
        /// <summary>
        /// Derived from the origin location's egg producer site by RefreshEggProductionSystem; null
        /// when no origin is set, in which case product searches are not limited to a production
        /// system.
        /// </summary>
        private EggProductionSystem _eggProductionSystem;
        private HandlingUnitType _palletHandlingUnitType;
        private List<LotType> _lotTypes = new();
        private LotType _hatcheryLotType;
        private ProductType _raweggProductType;
        /// <summary>
        /// Holds the mappings for every document type, so lookups that use it also match on the GR
        /// document type Id.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();
        private Terminal _terminal;
        private Series _terminalSeries;

        /// <summary>
        /// Set only while RemoveLine runs, so QuantityLostFocus ignores the focus loss that
        /// removing a row causes.
        /// </summary>
        private bool _isRemovingLine = false;

        /// <summary>
        /// Used as Owner of the product search and line detail dialogs so they open modal over this
        /// window.
        /// </summary>
        public Window? Window { get; set; }

        /// <summary>
        /// Raised when initialization fails and by the Cancel command; the view decides how to
        /// close.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Assigning a new DocumentModel re-evaluates whether Duplicate and Delete can run and
        /// raises change notifications for IsEditMode and DocumentTitle, which both depend on its
        /// Id.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        private DocumentModel documentModel = new();

        [ObservableProperty]
        private ObservableCollection<HandlingUnit> handlingUnits = new();

        [ObservableProperty]
        private ObservableCollection<DocumentStatus> documentStatuses = new();
        /// <summary>
        /// Views over the location lists, grouped by each location's Parent in the constructor; the
        /// origin view is refreshed explicitly after its list is rebuilt.
        /// </summary>
        public ICollectionView OriginLocationsView { get; init; }
        public ObservableCollection<Location> OriginLocations { get; } = new();
        public ICollectionView DestinationLocationsView { get; init; }
        public ObservableCollection<Location> DestinationLocations { get; } = new();

        [ObservableProperty]
        private ObservableCollection<UOM> uoms = new();

        [ObservableProperty]
        private ObservableCollection<Series> series = new();

        /// <summary>
        /// The line the grid has selected; changing it re-evaluates whether RemoveLine and
        /// PackLines can run, and most line actions act on it.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
        private DocumentLineModel? selectedLine;

        /// <summary>
        /// False once any line has consumed quantity. Nothing raises a notification for it on its
        /// own, so LoadProductAsync and RemoveLine raise it by hand.
        /// </summary>
        public bool CanChangeOriginLocation => !DocumentModel.DocumentLines.Any(dl => dl.HasQuantityConsumed);

        [ObservableProperty]
        private bool isClosed = false;

        public string DocumentTitle
        {
            get
            {
                // A new document shows "Criar " before the type description; a saved one shows the
                // description, a space and the barcode, for example "GR" plus barcode "0001"
                // becomes "GR 0001" when the description is "GR".
                return DocumentModel.Id == null ? "Criar " + _grDocumentType?.Description : _grDocumentType?.Description + " " + DocumentModel.Barcode;
            }
        }

        public DocumentGRDetailVM(Guid? documentId = null)
        {
            // Services come from the service locator rather than constructor parameters, so the
            // view model can be built with just an optional document Id.
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _lotTypeService = ServiceLocator.GetRequiredService<ILotTypeService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _productTypeService = ServiceLocator.GetRequiredService<IProductTypeService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _uomService = ServiceLocator.GetRequiredService<IUOMService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Wraps each location list in its default collection view and groups entries by their
            // Parent, so the view shows child locations under their parent.
            OriginLocationsView = CollectionViewSource.GetDefaultView(OriginLocations);
            OriginLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));
            DestinationLocationsView = CollectionViewSource.GetDefaultView(DestinationLocations);
            DestinationLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

            // Initialization is started without awaiting; InitializeAsync catches its own
            // exceptions, so failures reach the user as a dialog, not as an unobserved task.
            _ = InitializeAsync(documentId);
        }

        private async Task InitializeAsync(Guid? documentId)
        {
            try
            {
                // Lookup data must be loaded first: PrepareNewDocument needs the initial status
                // and terminal series, and LoadDocumentAsync maps Ids onto the loaded statuses,
                // series and locations.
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
                // Any failure, including a missing lookup that makes First throw or a document
                // that is not found, shows the message and asks the view to close, since the form
                // cannot work without this data.
                _messageDialogService.Show(ex.Message, "Erro interno");

                RequestClose?.Invoke();
            }
        }

        protected async Task RefreshData()
        {
            // Each First call throws when its code is absent, which InitializeAsync turns into the
            // error dialog and close.
            var documentTypes = await _documentTypeService.GetAllAsync();
            _grDocumentType = documentTypes.First(t => t.Code == "GR");
            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            var handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

            _lotTypes = await _lotTypeService.GetAllAsync();
            _hatcheryLotType = _lotTypes.First(lt => lt.Code == "rawegg");

            _eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

            var productTypes = await _productTypeService.GetAllAsync();
            _raweggProductType = productTypes.First(pt => pt.Code == "rawegg");

            // Statuses need _grDocumentType, and the terminal series is read by
            // PrepareNewDocument, so these two are awaited in order before the independent list
            // refreshes run together.
            await RefreshDocumentStatuses();
            await RefreshTerminal();

            await Task.WhenAll(
                RefreshSeries(),
                RefreshUOMs(),
                RefreshOriginLocations(),
                RefreshDestinationLocations()
            );
        }

        protected void RefreshEggProductionSystem()
        {
            // Resolves the production system of the current origin: none when there is no origin,
            // an exception when the origin lacks an egg producer site or that site lacks a
            // production system, otherwise the cached instance with the same Id.
            if (DocumentModel.OriginLocation == null)
            {
                _eggProductionSystem = null;
            }
            else if (DocumentModel.OriginLocation.EggProducerSite == null)
            {
                throw new Exception($"Pavilhão sem estabelecimento de postura");
            }
            else if (DocumentModel.OriginLocation.EggProducerSite.EggProductionSystem == null)
            {
                throw new Exception($"Estabelecimento de postura sem modo de produção");
            }
            else
            {
                // Matches by Id against the list loaded in RefreshData, so the cached instance is
                // used instead of the one included on the location; First throws if that list no
                // longer holds the Id.
                _eggProductionSystem = _eggProductionSystems.First(e => e.Id == DocumentModel.OriginLocation.EggProducerSite.EggProductionSystem.Id);
            }
        }

        protected async Task RefreshDocumentStatuses()
        {
            // DocumentStatus is included so each mapping carries its status entity for the
            // projection below.
            string[] includes = ["DocumentStatus"];
            var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(_grDocumentType.Id.Value, includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Keeps mapping order by SortOrder and only statuses that are loaded and
                // selectable. GetInitialDocumentStatus and LoadDocumentAsync look statuses up in
                // this list, so a status that is not selectable can't be found there.
                var documentStatuses = documentTypeDocumentStatusMappings.OrderBy(dsm => dsm.SortOrder).Where(dsm => dsm.DocumentStatus != null && dsm.CanBeSelected).Select(dsm => dsm.DocumentStatus).ToList();

                // The bound collection is cleared and refilled on the UI thread, keeping the same
                // instance the view is bound to.
                DocumentStatuses.Clear();
                foreach (var documentStatus in documentStatuses)
                {
                    DocumentStatuses.Add(documentStatus);
                }
            });
        }

        protected async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Requires a terminal Id in the session and a series on that terminal; .Value
                // throws otherwise, which ends initialization with the error dialog.
                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId.Value);
                _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId.Value);
            });
        }

        protected async Task RefreshSeries()
        {
            var series = await _seriesService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The selected series is remembered by Id and cleared before the list is rebuilt
                // so the selection never points at a removed item; it is then re-matched to the
                // new instance with that Id, or stays null if none matches.
                var selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;

                Series.Clear();
                foreach (var s in series)
                {
                    Series.Add(s);
                }

                if (selectedSeriesId != null)
                {
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
                }
            });
        }

        protected async Task RefreshUOMs()
        {
            var uoms = await _uomService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Uoms.Clear();
                foreach (var uom in uoms)
                {
                    Uoms.Add(uom);
                }
            });
        }

        protected async Task RefreshOriginLocations()
        {
            // Only locations that produce eggs can be an origin; the includes bring the parent for
            // grouping and the producer site with its production system, which
            // RefreshEggProductionSystem and the hatchery lot creation read.
            var locationFilter = new LocationFilter()
            {
                ProducesEggs = true
            };

            string[] includes = ["Parent", "EggProducerSite", "EggProducerSite.EggProductionSystem"];
            var originLocations = await _locationService.GetAllAsync(filter: locationFilter, includes: includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The current origin is remembered by Id, then the selection is re-matched to the
                // new instance. If none matches, the first location is chosen, so any non-empty
                // list always leaves an origin selected.
                var selectedOriginLocationId = DocumentModel.OriginLocation?.Id;

                OriginLocations.Clear();
                foreach (var location in originLocations)
                {
                    OriginLocations.Add(location);
                }
                // Clearing and resetting the origin goes through the property setter, so the
                // attached handler can run again and reload destinations for the restored origin.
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

        protected async Task RefreshDestinationLocations()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The list is emptied first so that with no origin, the early return below leaves
                // no destinations to choose from.
                DestinationLocations.Clear();
            });

            if (DocumentModel.OriginLocation == null)
            {
                return;
            }

            // Destinations must hold stock and sit under the origin's parent, or under the origin
            // itself when it has no parent. For example, an origin with ParentId P lists stock
            // locations under P, while a top-level origin X lists those under X.
            var locationFilter = new LocationFilter()
            {
                HasStock = true,
                ParentId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id
            };

            string[] includes = ["Parent"];
            var destinationLocations = await _locationService.GetAllAsync(filter: locationFilter, includes: includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // As with origins, the previous destination is re-matched by Id, and the first
                // entry is used when nothing matches or nothing was chosen.
                var selectedDestinationLocationId = DocumentModel.DestinationLocation?.Id;

                DestinationLocations.Clear();
                foreach (var destinationLocation in destinationLocations)
                {
                    DestinationLocations.Add(destinationLocation);
                }
                if (selectedDestinationLocationId != null)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedDestinationLocationId);
                }
                if (DocumentModel.DestinationLocation == null && DestinationLocations.Count > 0)
                {
                    DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault();
                }
            });
        }

        private DocumentStatus GetInitialDocumentStatus()
        {
            // The mapping flagged IsInitial for the GR type gives the status Id, and the status
            // object is taken from DocumentStatuses so it is the same instance the status selector
            // is bound to; either First throws if no match exists.
            var initialDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _grDocumentType?.Id && m.IsInitial);
            var initialDocumentStatus = DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
            return initialDocumentStatus;
        }

        private void PrepareNewDocument()
        {
            // A blank document dated today, with today's lay date, the GR type, its initial status
            // and the series of this terminal; the handler is attached after assignment so origin
            // changes keep the egg production system and destinations in step.
            DocumentModel = new DocumentModel
            {
                Date = DateTime.Today,
                LayDate = DateTime.Today,
                DocumentType = _grDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries.Id)
            };
            HandlingUnits.Clear();

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;

            // A new document is editable, so the closed flag from a previously loaded final-status
            // document is reset.
            IsClosed = false;
        }

        private void DuplicateDocument()
        {
            // Clearing Id makes the next Save create a new document instead of updating the
            // source.
            var document = DocumentModel.GetEntity();
            document.Id = null;

            var documentLines = document.DocumentLines ?? new List<DocumentLine> { };
            foreach (var documentLine in documentLines)
            {
                // Allocations are emptied on every line, so handling units and lots of the source
                // document are not carried into the copy; the lines themselves, their products and
                // the header locations and lay date are kept.
                documentLine.DocumentLineAllocations = new List<DocumentLineAllocation> { };
            }

            // Only the date and status are reset: the copy gets today's date and the initial
            // status, while the source status may have been final.
            DocumentModel = new DocumentModel(document)
            {
                Date = DateTime.Today,
                DocumentStatus = GetInitialDocumentStatus()
            };
            HandlingUnits.Clear();

            IsClosed = false;

            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
        }

        private async Task LoadDocumentAsync(Guid documentId)
        {
            // Throws when the document doesn't exist or came back without lines; callers either
            // show the message (InitializeAsync, Save, Delete) or let it propagate from the
            // navigation commands.
            var document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentGRIncludes) ?? throw new Exception("Documento não encontrado");
            if (document.DocumentLines == null)
            {
                throw new Exception("Documento sem linhas");
            }

            DocumentModel = new DocumentModel(document);
            // The handler is attached before the origin is set below, so that assignment reloads
            // destinations and the egg production system for this document.
            DocumentModel.PropertyChanged += DocumentModel_PropertyChanged;
            // Status and series are swapped for the instances held in the bound lists, matched by
            // Id, so the selectors show them as selected; each becomes null if the Id is not in
            // the list.
            DocumentModel.DocumentStatus = DocumentStatuses.FirstOrDefault(ds => ds.Id == DocumentModel.DocumentStatusId);
            DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);
            // The destination Id is captured before the origin is assigned, because that
            // assignment starts a destination refresh that can replace the destination with the
            // first available one.
            var destinationLocationId = DocumentModel.DestinationLocationId;
            DocumentModel.OriginLocation = OriginLocations.FirstOrDefault(l => l.Id == DocumentModel.OriginLocationId);
            // Awaiting a fresh destination load guarantees the list holds this origin's
            // destinations before the saved destination Id is matched against it.
            await RefreshDestinationLocations();
            DocumentModel.DestinationLocation = DestinationLocations.FirstOrDefault(l => l.Id == destinationLocationId);

            // Handling units are the distinct pallets referenced by allocations; allocations
            // without a destination unit are skipped, and a null allocation list counts as empty.
            var handlingUnitIds = document.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations ?? []).Where(dla => dla.DestinationHandlingUnitId != null).Select(dla => dla.DestinationHandlingUnitId.Value).ToList();
            var handlingUnits = await _handlingUnitService.GetByIdsAsync(handlingUnitIds);
            HandlingUnits.Clear();
            foreach (var handlingUnit in handlingUnits)
            {
                HandlingUnits.Add(handlingUnit);
            }

            // A document whose status mapping is marked final is shown as closed; First throws if
            // the status has no mapping for the GR type.
            var documentTypeDocumentStatusMapping = _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _grDocumentType?.Id && m.DocumentStatusId == DocumentModel.DocumentStatusId);
            IsClosed = documentTypeDocumentStatusMapping.IsFinal;
        }

        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only an origin change matters here: it re-derives the egg production system, which
            // can throw for an incomplete producer site, and starts a destination reload without
            // awaiting it.
            if (e.PropertyName == nameof(DocumentModel.OriginLocation))
            {
                RefreshEggProductionSystem();
                _ = RefreshDestinationLocations();
            }
        }

        [RelayCommand]
        private async Task ReferenceDoubleClick()
        {
            // Nothing happens without a selected line or an origin, because product search is
            // filtered by the origin's production system and the lot needs the origin's producer
            // site.
            if (SelectedLine == null)
            {
                return;
            }

            if (DocumentModel.OriginLocation == null)
            {
                return;
            }

            // The search dialog opens only when the reference cell is empty; a typed reference is
            // resolved on focus loss instead.
            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                // Restricts the search to raw-egg products and, when an origin production system
                // is known, to that system; with none, the production system filter is left null.
                var filter = new ProductFilter
                {
                    EggProductionSystemIds = _eggProductionSystem == null ? null : new List<Guid> { _eggProductionSystem.Id.Value },
                    ProductTypeIds = new List<Guid> { _raweggProductType.Id.Value }
                };

                var productSearchWindow = new ProductSearchWindow(filter)
                {
                    Owner = Window
                };

                var dialogResult = productSearchWindow.ShowDialog();
                // Closing or cancelling the dialog, or confirming without a product, leaves the
                // line unchanged.
                if (dialogResult == null || dialogResult == false || productSearchWindow.Result == null)
                {
                    return;
                }

                await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id.Value);
            }
        }

        /// <summary>
        /// Resolves the typed reference when the cell loses focus. Returns false when there is no
        /// line or origin, the reference is unknown, or the product does not fit; returns true when
        /// a product was loaded, the search dialog was shown, or the reference is unchanged.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedLine == null)
            {
                return false;
            }

            if (DocumentModel.OriginLocation == null)
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                var filter = new ProductFilter
                {
                    EggProductionSystemIds = _eggProductionSystem == null ? null : new List<Guid> { _eggProductionSystem.Id.Value },
                    ProductTypeIds = new List<Guid> { _raweggProductType.Id.Value }
                };

                var productSearchWindow = new ProductSearchWindow(filter)
                {
                    Owner = Window
                };

                var dialogResult = productSearchWindow.ShowDialog();
                if (dialogResult == null || dialogResult == false || productSearchWindow.Result == null)
                {
                    return true;
                }

                await LoadProductAsync(SelectedLine, productSearchWindow.Result.Id.Value);
                return true;
            }
            else if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
            {
                return true;
            }

            var product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference, ["UOM"]);
            if (product == null)
            {
                return false;
            }
            else if ((product.ProductTypeId != _raweggProductType?.Id) || (product.EggProductionSystemId != _eggProductionSystem?.Id))
            {
                return false;
            }

            await LoadProductAsync(SelectedLine, product.Id.Value);
            return true;
        }

        public async Task LoadProductAsync(DocumentLineModel documentLine, Guid productId)
        {
            // Loads the product with the related data the line and the lot need; a missing product
            // throws.
            var product = new ProductModel(await _productService.FindByIdAsync(productId, [nameof(Product.EggProductionSystem), nameof(Product.ProductType), nameof(Product.StockTrackingType), nameof(Product.UOM)]) ?? throw new Exception("Produto não encontrado"));

            documentLine.Product = product;
            // The unit of measure defaults to the first option the line offers for the new
            // product.
            documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault();

            // Any earlier allocation is replaced, so a line always ends with one allocation for
            // the loaded product.
            documentLine.DocumentLineAllocations.Clear();

            // A hatchery lot is built from the lot type, series, product, lay date, production
            // system and the origin's producer site code. LayDate and the origin's producer site
            // must be set; the null-forgiving operators throw otherwise.
            var hatcheryLot = LotUtil.CreateHatcheryLot(_hatcheryLotType, DocumentModel.Series, product.GetEntity(), DocumentModel.LayDate!.Value, product.EggProductionSystem, DocumentModel.OriginLocation!.EggProducerSite!.Code);

            // The allocation takes the line's quantity as it is now, which may be zero;
            // QuantityLostFocus fills it later once the user enters a quantity.
            documentLine.DocumentLineAllocations.Add(new DocumentLineAllocationModel
            {
                OriginLocation = DocumentModel.OriginLocation,
                Product = product.GetEntity(),
                Quantity = documentLine.Quantity,
                UOM = documentLine.UOM,
                Lot = hatcheryLot
            });

            OnPropertyChanged(nameof(CanChangeOriginLocation));
        }

        [RelayCommand]
        private void QuantityLostFocus()
        {
            // Skipped while a line is being removed, so the removal's focus change cannot write
            // into a line that is leaving the grid.
            if (_isRemovingLine)
            {
                return;
            }

            if (SelectedLine == null)
            {
                return;
            }

            // Acts only on a line with a non-zero quantity and exactly one allocation, which is
            // the single allocation created by LoadProductAsync.
            if (SelectedLine.Quantity == 0 || SelectedLine.DocumentLineAllocations.Count != 1)
            {
                return;
            }

            var documentLineAllocation = SelectedLine.DocumentLineAllocations[0];
            // Only an allocation still at zero or below takes the line quantity. For example,
            // loading a product with quantity 0 then typing 120 sets the allocation to 120;
            // changing 120 to 150 later leaves it at 120.
            if (documentLineAllocation.Quantity > 0)
            {
                return;
            }

            documentLineAllocation.Quantity = SelectedLine.Quantity;
        }

        [RelayCommand]
        public void LineDetails(DocumentLineModel selectedLineModel)
        {
            if (selectedLineModel == null)
            {
                return;
            }

            // The dialog edits a clone of the line entity, so cancelling leaves the line in the
            // grid untouched.
            var documentLine = selectedLineModel.GetEntity().GetClone();
            // The dialog receives a snapshot list of handling units; units it adds to that list
            // are merged back into HandlingUnits after confirmation.
            var handlingUnitsOld = HandlingUnits.ToList();
            var documentLineDetailDialog = new DocumentLineDetailDialog(IsClosed, DocumentModel, documentLine, handlingUnitsOld)
            {
                Owner = Window
            };

            var dialogResult = documentLineDetailDialog.ShowDialog();
            if (dialogResult == null || dialogResult == false || documentLineDetailDialog.Result == null)
            {
                return;
            }

            // The line is found by index again after the dialog closes; if it is gone from the
            // document, the result is discarded.
            var documentLineIndex = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
            if (documentLineIndex < 0)
            {
                return;
            }

            foreach (var handlingUnitOld in handlingUnitsOld)
            {
                if (!HandlingUnits.Contains(handlingUnitOld))
                {
                    HandlingUnits.Add(handlingUnitOld);
                }
            }

            // The edited entity is wrapped in a new model and put back at the same index, so the
            // grid shows the changes and the line keeps its position.
            var documentLineModelUpdated = new DocumentLineModel(documentLineDetailDialog.Result);

            DocumentModel.DocumentLines.RemoveAt(documentLineIndex);
            DocumentModel.DocumentLines.Insert(documentLineIndex, documentLineModelUpdated);
        }

        /// <summary>
        /// Moving past the last cell appends a new line; it always returns true.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddLine();
            return true;
        }

        [RelayCommand]
        public async Task AddLine()
        {
            // The new line starts empty and is selected so editing continues on it; lines still
            // without a product are dropped by Save.
            var newDocumentLineModel = new DocumentLineModel();
            DocumentModel.DocumentLines.Add(newDocumentLineModel);

            SelectedLine = newDocumentLineModel;

            await Task.CompletedTask;
        }

        [RelayCommand]
        public void PackLines()
        {
            // Every allocation not yet on a pallet goes onto one new pallet, whatever line it
            // belongs to.
            var documentLineAllocations = DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Where(dla => dla.DestinationHandlingUnit == null).ToList();
            if (documentLineAllocations.Count == 0)
            {
                _messageDialogService.ShowError("Não existem produtos para paletizar", "Erro Validação");
                return;
            }

            // The counter continues from the highest unsaved pallet (Id null); saved pallets are
            // ignored. With no unsaved pallets, Max gives null, which becomes 0, so the first
            // pallet is 1 and is named "PAL0001"; with unsaved counters 1 and 2 the next is 3,
            // "PAL0003".
            var counter = HandlingUnits.Where(hu => hu.Id == null).Select(hu => (int?)hu.Counter).Max().GetValueOrDefault() + 1;
            var handlingUnit = new HandlingUnit
            {
                HandlingUnitTypeId = _palletHandlingUnitType.Id,
                Counter = counter,
                HandlingUnitIdentifier = $"PAL{counter:D4}"
            };
            HandlingUnits.Add(handlingUnit);

            foreach (var documentLineAllocation in documentLineAllocations)
            {
                documentLineAllocation.DestinationHandlingUnit = handlingUnit;
            }
        }

        public bool CanPackLines()
        {
            // True when at least one allocation has no destination pallet, the same set PackLines
            // would pack.
            return DocumentModel.DocumentLines.SelectMany(dl => dl.DocumentLineAllocations).Where(dla => dla.DestinationHandlingUnit == null).Any();
        }

        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public void RemoveLine()
        {
            if (SelectedLine == null)
            {
                return;
            }

            _isRemovingLine = true;
            try
            {
                // After removal the same index is selected again, or the last line when the
                // removed one was last. For example, removing index 2 of three lines leaves two,
                // so index 1 is selected; when no lines remain, no selection is assigned.
                var selectedIndex = DocumentModel.DocumentLines.IndexOf(SelectedLine);
                DocumentModel.DocumentLines.Remove(SelectedLine);
                if (selectedIndex > DocumentModel.DocumentLines.Count - 1)
                {
                    selectedIndex = DocumentModel.DocumentLines.Count - 1;
                }
                if (selectedIndex >= 0)
                {
                    SelectedLine = DocumentModel.DocumentLines[selectedIndex];
                }

                // Removing a line can remove the last line with consumed quantity, so the origin
                // lock is re-evaluated.
                OnPropertyChanged(nameof(CanChangeOriginLocation));
            }
            finally
            {
                // The flag is cleared in finally so an exception during removal cannot leave
                // QuantityLostFocus disabled.
                _isRemovingLine = false;
            }
        }

        private bool CanRemoveLine()
        {
            return SelectedLine != null;
        }

        [RelayCommand]
        public static async Task GridDoubleClick()
        {
        }

        [RelayCommand]
        public void Cancel()
        {
            // Leaves closing to the view through the event.
            RequestClose?.Invoke();
        }

        protected bool Validate(Document document)
        {
            // On failure the validator's reason is shown and false is returned so Save stops
            // before contacting the service.
            var validationResult = _documentValidator.Validate(document);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }

            return true;
        }

        [RelayCommand]
        public async Task Save()
        {
            // Allocations always take the header's origin and destination at save time, so
            // changing either header location after loading products still applies to every line.
            foreach (var documentLineModel in DocumentModel.DocumentLines)
            {
                foreach (var documentLineAllocationModel in documentLineModel.DocumentLineAllocations)
                {
                    documentLineAllocationModel.OriginLocation = DocumentModel.OriginLocation;
                    documentLineAllocationModel.DestinationLocation = DocumentModel.DestinationLocation;
                }
            }

            var document = DocumentModel.GetEntity();
            // Lines without a product, such as the empty row added by AddLine, are dropped from
            // the entity before validation.
            document.DocumentLines = document.DocumentLines.Where(dl => dl.Product != null).ToList();

            if (!Validate(document))
            {
                return;
            }

            // The message is chosen before saving, since the Id tells whether this is a create or
            // an update.
            var message = document.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                var documentId = await _documentService.SaveDocumentAsync(document);

                // The saved document is reloaded by the returned Id so the form shows the barcode,
                // statuses and handling units the service stored.
                await LoadDocumentAsync(documentId);

                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);
            }
            catch (Exception ex)
            {
                var stringBuilder = new System.Text.StringBuilder();
                // The message of each exception in the inner-exception chain is appended on its
                // own line, so nested service errors reach the user.
                while (ex != null)
                {
                    stringBuilder.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                _messageDialogService.ShowError("Erro: " + stringBuilder, "Erro");
            }
        }

        [RelayCommand]
        private void New()
        {
            PrepareNewDocument();
        }

        /// <summary>
        /// Duplicate and Delete apply only to saved documents, and IsEditMode uses the same test;
        /// DocumentModel's attributes re-evaluate them when it changes.
        /// </summary>
        private bool CanDuplicate() => DocumentModel.Id != null;

        public bool IsEditMode => DocumentModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        private void Duplicate()
        {
            DuplicateDocument();
        }

        private bool CanDelete() => DocumentModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {
            // Checked again here because the command can still be invoked without going through
            // CanExecute.
            if (DocumentModel.Id == null)
            {
                return;
            }

            // Cancellation needs a Yes answer; any other answer leaves the document as it is.
            var result = _messageDialogService.Show("Tem a certeza que quer cancelar este documento?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
            if (result != MessageDialogResult.Yes)
            {
                return;
            }
            try
            {
                // The document is moved to the "canceled" status through the service, reloaded,
                // and the form is then reset to a blank document.
                await _documentService.SetDocumentStatusAsync(DocumentModel.Id.Value, "canceled");

                await LoadDocumentAsync(DocumentModel.Id.Value);

                PrepareNewDocument();
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and the current document stays in the form.
                _messageDialogService.Show("Erro ao cancelar documento: " + ex.Message, "Cancelar Documento", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        [RelayCommand]
        private async Task First()
        {
            // First and Last only need the document type and a selected series, so they also work
            // from a new, unsaved document.
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }

            var document = await _documentService.GetFirstAsync(_grDocumentType.Id.Value, DocumentModel.Series.Id.Value);
            // Nothing is loaded when the series has no documents or the result is the document
            // already shown.
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand]
        private async Task Next()
        {
            // Next and Previous step relative to the current document, so they need a saved Id as
            // well as the type and series.
            if (DocumentModel.Id == null)
            {
                return;
            }

            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }

            var document = await _documentService.GetNextAsync(_grDocumentType.Id.Value, DocumentModel.Series.Id.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand]
        private async Task Previous()
        {
            if (DocumentModel.Id == null)
            {
                return;
            }

            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }

            // Returns to the current document, or null, at the start of the series, and both cases
            // leave the form as it is.
            var document = await _documentService.GetPreviousAsync(_grDocumentType.Id.Value, DocumentModel.Series.Id.Value, DocumentModel.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        [RelayCommand]
        private async Task Last()
        {
            if (_grDocumentType == null || DocumentModel.Series == null)
            {
                return;
            }

            // The same guards as First apply: an empty series or the document already shown keeps
            // the form as it is.
            var document = await _documentService.GetLastAsync(_grDocumentType.Id.Value, DocumentModel.Series.Id.Value);
            if (document == null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }
    }
}
