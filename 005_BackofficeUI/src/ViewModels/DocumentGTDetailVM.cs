/*
 * Drives a WPF detail window for one document of the type whose code is "GT": it loads lookup
 * data, then either builds a new document or loads an existing one, and lets the user edit lines,
 * pick products, pack allocations onto pallets, save with or without a status change, cancel,
 * duplicate and step through documents of the same series. Initialization must run RefreshData
 * before PrepareNewDocument or LoadDocumentAsync, because those read the cached GT type, status
 * mappings, statuses and lookup lists. The current DocumentModel is the shared state: replacing it
 * rewires its change events, refreshes command states and button visibility, and its status
 * mapping sets IsClosed and AllowEdit.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.Managers;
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
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text;
using System.Windows;
using System.Windows.Data;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using Shared.Client.Wpf.BackofficeWindows;
using CloneExtensions;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentGTDetailVM : ObservableObject
    {

        /// <summary>
        /// Services are resolved once in the constructor through ServiceLocator and kept for the
        /// whole life of the view model.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;
        private readonly SessionManager _sessionManager;
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IDriverService _driverService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IHandlingUnitTypeService _handlingUnitTypeService;
        private readonly ILocationService _locationService;
        private readonly ILogger<DocumentGTDetailVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IProductService _productService;
        private readonly ISeriesService _seriesService;
        private readonly ITerminalService _terminalService;
        private readonly IToastManager _toastManager;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IVehicleService _vehicleService;

        /// <summary>
        /// Used by Validate on the cloned entity just before saving.
        /// </summary>
        private readonly DocumentValidator _documentValidator = new();

        /// <summary>
        /// The document type with code "GT", cached by RefreshData; its Id scopes status lookups,
        /// mappings and navigation, and its Description forms the window title.
        /// </summary>
        private DocumentType _gtDocumentType = null!;

        /// <summary>
        /// The handling unit type whose code equals HandlingUnitType.PalletCode; every pallet
        /// created by PackLines gets this type id.
        /// </summary>
        private HandlingUnitType _palletHandlingUnitType = null!;

        /// <summary>
        /// Filled by RefreshTerminal from the session's terminal; _terminalSeries supplies the
        /// default series for new documents.
        /// </summary>
        private Terminal _terminal = null!;
        private Location _terminalBuilding = null!;
        private Series _terminalSeries = null!;

        /// <summary>
        /// All status mappings of every document type; searched by GT type id and status id to find
        /// the initial status and the IsFinal and AllowEdit flags.
        /// </summary>
        private List<DocumentTypeDocumentStatusMapping> _documentTypeDocumentStatusMappings = new();

        /// <summary>
        /// Replacing the model re-raises IsEditMode and DocumentTitle and re-queries the listed
        /// commands, so their enabled state follows whether the new model has an Id and which
        /// status it has.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsEditMode))]
        [NotifyPropertyChangedFor(nameof(DocumentTitle))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(DuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveAndFinishCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveAndInTransitCommand))]
        [NotifyCanExecuteChangedFor(nameof(CancelDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        public partial DocumentModel DocumentModel { get; set; } = new();

        /// <summary>
        /// Pallets and other handling units referenced by the document's allocations;
        /// LoadDocumentAsync reloads it, and LineDetails and PackLines append to it.
        /// </summary>
        [ObservableProperty] public partial ObservableCollection<HandlingUnit> HandlingUnits { get; set; } = [];
        [ObservableProperty] public partial ObservableCollection<DocumentStatus> DocumentStatuses { get; set; } = [];
        [ObservableProperty] public partial ObservableCollection<Driver> Drivers { get; set; } = [];
        [ObservableProperty] public partial ObservableCollection<Vehicle> Vehicles { get; set; } = [];

        /// <summary>
        /// Backing lists for the origin and destination pickers; they are cleared and refilled in
        /// place rather than replaced, so the collection views built on them stay valid.
        /// </summary>
        public ObservableCollection<Location> OriginLocations { get; } = [];

        public ObservableCollection<Location> DestinationLocations { get; } = [];



        /// <summary>
        /// Default views over the location lists, grouped by each location's Parent; Refresh is
        /// called after every reload so the grouping is rebuilt.
        /// </summary>
        public ICollectionView OriginLocationsView { get; init; }
        public ICollectionView DestinationLocationsView { get; init; }

        /// <summary>
        /// A plain List, so adding to it raises no change event; RefreshSeries assigns a new list
        /// to make the binding update.
        /// </summary>
        [ObservableProperty]
        public partial List<Series> Series { get; set; } = [];

        private readonly ObservableCollection<Document> SourceDocuments = [];


        

        /// <summary>
        /// Changing the selected line re-queries RemoveLine and PackLines so their enabled state
        /// follows the selection.
        /// </summary>
        [NotifyCanExecuteChangedFor(nameof(RemoveLineCommand))]
        [NotifyCanExecuteChangedFor(nameof(PackLinesCommand))]
        [ObservableProperty]
        public partial DocumentLineModel? SelectedLine { get; set; }

        /// <summary>
        /// The origin can be changed only while no line has a product reference and no line has
        /// allocations; for example, once one line holds reference "ABC" the origin is locked until
        /// that line is removed.
        /// </summary>
        public bool CanChangeOriginLocation =>
            !DocumentModel.DocumentLines
            .Any(dl =>
                dl.HasProductReference ||
                dl.DocumentLineAllocations.Any());


        /// <summary>
        /// Set from the IsFinal flag of the mapping for the current status and passed to the line
        /// detail dialog.
        /// </summary>
        [ObservableProperty]
        public partial bool IsClosed { get; set; } = false;

        /// <summary>
        /// A saved document shows the type description followed by its barcode; an unsaved one
        /// shows "Criar" followed by the description.
        /// </summary>
        public string DocumentTitle
        {
            get
            {
                if (DocumentModel.Id is not null)
                {
                    return _gtDocumentType?.Description + " " + DocumentModel.Barcode;
                }
                else
                {
                    return "Criar " + _gtDocumentType?.Description;
                }
            }
        }

        /// <summary>
        /// Set from the AllowEdit flag of the mapping for the current status whenever a document is
        /// prepared, duplicated or loaded.
        /// </summary>
        [ObservableProperty]
        public partial bool AllowEdit { get; set; } = false;

        [ObservableProperty]
        public partial string? ConfirmButtonBackground { get; set; } = null;

        /// <summary>
        /// These visibility flags are computed, so they raise no change events on their own;
        /// RefreshVisibilities must be called after the model or its status changes.
        /// </summary>
        public bool IsCancelDocumentButtonVisible
        {
            get
            {
                return DocumentModel.Id.HasValue &&
                (DocumentModel.DocumentStatus?.Code == "open" ||
                DocumentModel.DocumentStatus?.Code == "draft");
            }
        }

        public bool IsFinishButtonVisible
        {
            get
            {
                return DocumentModel.DocumentStatus?.Code == "in_transit";
            }
        }

        public bool IsInTransitButtonVisible
        {
            get
            {
                return DocumentModel.DocumentStatus?.Code == "open" ||
                    DocumentModel.DocumentStatus?.Code == "draft";
            }
        }


        /// <summary>
        /// Raised to ask the view to close the window, both on Cancel and when initialization
        /// fails.
        /// </summary>
        public event Action? RequestClose;

        /// <summary>
        /// Used as Owner for every dialog opened here; the view assigns it.
        /// </summary>
        public Window Window { get; set; } = null!;

        /// <summary>
        /// Resolves all services, builds the grouped location views, then starts loading;
        /// documentId null opens a new document, otherwise that document is loaded.
        /// </summary>
        public DocumentGTDetailVM(Guid? documentId = null)
        {
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _driverService = ServiceLocator.GetRequiredService<IDriverService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _handlingUnitTypeService = ServiceLocator.GetRequiredService<IHandlingUnitTypeService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _logger = ServiceLocator.GetRequiredService<ILogger<DocumentGTDetailVM>>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            _toastManager = ServiceLocator.GetRequiredService<IToastManager>();
            _vehicleService = ServiceLocator.GetRequiredService<IVehicleService>();

            // The views must exist before InitializeAsync runs, because the location refreshes
            // call Refresh on them.
            OriginLocationsView = CollectionViewSource.GetDefaultView(OriginLocations);
            OriginLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));

            DestinationLocationsView = CollectionViewSource.GetDefaultView(DestinationLocations);
            DestinationLocationsView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));

            // The task is not awaited, so the constructor returns before data arrives;
            // InitializeAsync catches and reports its own failures.
            InitializeAsync(documentId);
        }

        /// <summary>
        /// Runs each time DocumentModel is replaced; the old model is detached from the handler and
        /// disposed, the new one attached, so only the current model drives command states and
        /// destination reloads.
        /// </summary>
        partial void OnDocumentModelChanged(DocumentModel? oldValue, DocumentModel newValue)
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

            // The new model may carry a different status, so the status-based button visibilities
            // are raised again.
            RefreshVisibilities();
        }

        /// <summary>
        /// Opens the print dialog for the saved document; an unsaved document has no Id to print.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanPrintDocument))]
        private void PrintDocument()
        {
            if (DocumentModel.Id is null) return;
            var window = new DocumentPrintDialog(DocumentModel.Id.Value)
            {
                Owner = Window
            };
            window.ShowDialog();
        }

        private bool CanPrintDocument()
        {
            if (DocumentModel.Id is null) return false;
            return true;
        }

        /// <summary>
        /// Any failure while loading, such as a missing GT type, pallet type or document, is
        /// logged, shown to the user, and closes the window through RequestClose.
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
                _logger.LogError(ex, $"{nameof(DocumentGTDetailVM)}.{nameof(InitializeAsync)}");
                _messageDialogService.Show(ex.Message, "Erro interno");
                RequestClose?.Invoke();
            }
        }

        /// <summary>
        /// Loads everything the editor needs in dependency order: the GT type and the mappings
        /// first, since the status refresh needs the type Id, then the terminal, then the remaining
        /// lists in parallel.
        /// </summary>
        protected async Task RefreshData()
        {
            List<DocumentType> allDocumentTypes = await _documentTypeService.GetAllAsync();
            // First throws when no document type has code "GT"; InitializeAsync turns that into an
            // error dialog and closes.
            _gtDocumentType = allDocumentTypes.First(t => t.Code == "GT");

            _documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            List<HandlingUnitType> handlingUnitTypes = await _handlingUnitTypeService.GetAllAsync();
            _palletHandlingUnitType = handlingUnitTypes.First(hut => hut.Code == HandlingUnitType.PalletCode);

            await RefreshDocumentStatuses();

            // Awaited before the parallel refreshes so _terminalSeries is set before
            // PrepareNewDocument picks the default series.
            await RefreshTerminal();

            // The five refreshes run concurrently; when no origin is chosen yet, the destination
            // refresh only clears its list.
            await Task.WhenAll(
                RefreshSeries(),
                RefreshDrivers(),
                RefreshVehicles(),
                RefreshDestinationLocations(),
                RefreshOriginLocations()
            );
        }

        /// <summary>
        /// Loads the GT mappings with their DocumentStatus included, orders them by SortOrder,
        /// skips mappings without a status and replaces the contents of DocumentStatuses on the UI
        /// thread.
        /// </summary>
        protected async Task RefreshDocumentStatuses()
        {
            string[] includes = [
                nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)
            ];
            List<DocumentTypeDocumentStatusMapping> documentTypeDocumentStatusMappings =
                await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(
                    (Guid)_gtDocumentType!.Id!, includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                List<DocumentStatus> documentStatuses = documentTypeDocumentStatusMappings
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null)
                .Select(dsm => dsm.DocumentStatus!)
                .ToList();

                DocumentStatuses.Clear();

                foreach (DocumentStatus documentStatus in documentStatuses)
                {
                    DocumentStatuses.Add(documentStatus);
                }

            });

        }

        /// <summary>
        /// Resolves the session's terminal, its series and its location; the null-forgiving reads
        /// mean a session without a terminal, or a terminal without series or location, throws
        /// here.
        /// </summary>
        protected async Task RefreshTerminal()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {

                _terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);

                _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);

                _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);

                // When the terminal's location has a parent, the parent replaces it, so
                // _terminalBuilding is one level up; only one level is climbed.
                if (_terminalBuilding.ParentId != null)
                {
                    _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId.Value);
                }
            });
        }

        /// <summary>
        /// Reloads all series and keeps the current selection by Id; the selected series is cleared
        /// first and then re-pointed to the matching instance in the new list, or left null when
        /// that Id is gone.
        /// </summary>
        protected async Task RefreshSeries()
        {
            List<Series> series = await _seriesService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Guid? selectedSeriesId = DocumentModel.Series?.Id;
                DocumentModel.Series = null;

                Series.Clear();

                foreach (Series s in series)
                {
                    Series.Add(s);
                }

                // Assigning a new list makes the generated setter raise PropertyChanged, since the
                // in-place Clear and Add on a List notify nothing.
                Series = [.. Series];

                if (selectedSeriesId != null)
                {
                    DocumentModel.Series = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
                }

            });
        }

        /// <summary>
        /// Same keep-selection-by-Id pattern as RefreshSeries, applied to drivers; the selection
        /// ends up as an object taken from the reloaded Drivers list.
        /// </summary>
        protected async Task RefreshDrivers()
        {
            List<Driver> drivers = await _driverService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Guid? selectedDriverId = DocumentModel.Driver?.Id;
                DocumentModel.Driver = null;

                Drivers.Clear();

                foreach (Driver d in drivers)
                {
                    Drivers.Add(d);
                }

                DocumentModel.Driver = selectedDriverId == null
                    ? null
                    : Drivers.FirstOrDefault(s => s.Id == selectedDriverId);

            });
        }

        /// <summary>
        /// Same keep-selection-by-Id pattern, applied to vehicles.
        /// </summary>
        protected async Task RefreshVehicles()
        {
            List<Vehicle> vehicles = await _vehicleService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Guid? selectedVehicleId = DocumentModel.Vehicle?.Id;
                DocumentModel.Vehicle = null;

                Vehicles.Clear();

                foreach (Vehicle d in vehicles)
                {
                    Vehicles.Add(d);
                }

                DocumentModel.Vehicle = selectedVehicleId == null
                    ? null
                    : Vehicles.FirstOrDefault(s => s.Id == selectedVehicleId);

            });
        }

        /// <summary>
        /// Loads locations that match the HasStock filter as origin candidates; Parent is included
        /// because the views group by it.
        /// </summary>
        protected async Task RefreshOriginLocations()
        {
            LocationFilter filter = new()
            {
                HasStock = true
            };

            string[] includes = [nameof(Location.Parent)];

            List<Location> originLocations = await _locationService.GetAllAsync(filter: filter, includes: includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The previously chosen origin is matched again by Id in the new list, so the
                // model holds an instance from OriginLocations or null if it is gone.
                Guid? selectedPavilionId = DocumentModel.OriginLocation?.Id;

                OriginLocations.Clear();

                foreach (Location pavilion in originLocations)
                {
                    OriginLocations.Add(pavilion);
                }

                DocumentModel.OriginLocation = selectedPavilionId == null
                    ? null
                    : OriginLocations.FirstOrDefault(p => p.Id == selectedPavilionId);

                OriginLocationsView.Refresh();
            });
        }

        /// <summary>
        /// Rebuilds the destination list from the current origin: candidates are stock locations
        /// whose parent is not the origin's building.
        /// </summary>
        protected async Task RefreshDestinationLocations()
        {
            // The list is emptied first, so with no origin the picker shows nothing.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                DestinationLocations.Clear();
            });

            if (DocumentModel.OriginLocation == null) return;

            // The building is the origin's parent, or the origin itself when it has no parent; for
            // origin O under building B, every location whose ParentId is B is excluded.
            Guid buildingId = DocumentModel.OriginLocation.ParentId ?? DocumentModel.OriginLocation.Id!.Value;

            LocationFilter filter = new()
            {
                HasStock = true
            };

            string[] includes = [nameof(Location.Parent)];

            List<Location> destinationLocations = await _locationService.GetAllAsync(filter: filter, includes: includes);

            destinationLocations = destinationLocations.Where(l => l.ParentId != buildingId).ToList();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The chosen destination is kept by Id when it is still a candidate, otherwise it
                // becomes null.
                Guid? selectedWarehouseId = DocumentModel.DestinationLocation?.Id;

                DestinationLocations.Clear();

                foreach (Location warehouse in destinationLocations)
                {
                    DestinationLocations.Add(warehouse);
                }

                DocumentModel.DestinationLocation = selectedWarehouseId == null
                    ? null
                    : DestinationLocations.FirstOrDefault(w => w.Id == selectedWarehouseId);

                DestinationLocationsView.Refresh();
            });
        }

        /// <summary>
        /// Finds the GT mapping flagged IsInitial and returns the matching instance from
        /// DocumentStatuses; both First calls throw when none is found.
        /// </summary>
        private DocumentStatus GetInitialDocumentStatus()
        {
            DocumentTypeDocumentStatusMapping initialDocumentStatusMapping =
                _documentTypeDocumentStatusMappings.First(m => m.DocumentTypeId == _gtDocumentType?.Id && m.IsInitial);

            return DocumentStatuses.First(ds => ds.Id == initialDocumentStatusMapping.DocumentStatusId);
        }

        private void RefreshVisibilities()
        {
            OnPropertyChanged(nameof(IsCancelDocumentButtonVisible));
            OnPropertyChanged(nameof(IsInTransitButtonVisible));
            OnPropertyChanged(nameof(IsFinishButtonVisible));
        }

        /// <summary>
        /// Replaces the model with a blank GT document in its initial status, dated today, with
        /// dispatch 15 minutes from now (created at 10:00, dispatch 10:15), the terminal's series,
        /// and the first driver and vehicle, or null when those lists are empty.
        /// </summary>
        private void PrepareNewDocument()
        {
            DocumentModel = new DocumentModel
            {
                Date = DateTime.Today,
                DispatchDate = DateTime.Now.AddMinutes(15),
                DocumentType = _gtDocumentType,
                DocumentStatus = GetInitialDocumentStatus(),
                Series = Series.FirstOrDefault(s => s.Id == _terminalSeries?.Id),
                Driver = Drivers.FirstOrDefault(),
                Vehicle = Vehicles.FirstOrDefault(),
                IsChanged = false
            };
            // Cleared again after construction so the fresh document counts as unchanged and Save
            // stays disabled until the user edits.
            DocumentModel.IsChanged = false;

            // The mapping for the new status decides whether the document counts as closed and
            // whether it may be edited.
            DocumentTypeDocumentStatusMapping? mapping = _documentTypeDocumentStatusMappings.First(m =>
                m.DocumentTypeId == _gtDocumentType?.Id &&
                m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = mapping.IsFinal;

            AllowEdit = mapping.AllowEdit;

            RefreshVisibilities();

        }

        /// <summary>
        /// Turns the current document into a new unsaved one: Id is cleared so saving creates a
        /// record, allocations are emptied, and date, dispatch time and initial status are set as
        /// for a new document, while lines and other header fields are carried over.
        /// </summary>
        private void DuplicateDocument()
        {
            Document document = DocumentModel.GetEntity();
            document.Id = null;

            // reset line allocations
            foreach (DocumentLine line in document.DocumentLines ?? [])
            {
                line.DocumentLineAllocations = [];
            }

            // Assigning a new model disposes the previous one through OnDocumentModelChanged.
            DocumentModel = new DocumentModel(document)
            {
                Date = DateTime.Today,
                DispatchDate = DateTime.Now.AddMinutes(15),
                DocumentStatus = GetInitialDocumentStatus(),
                IsChanged = false
            };
            DocumentModel.IsChanged = false;

            DocumentTypeDocumentStatusMapping? mapping = _documentTypeDocumentStatusMappings.First(m =>
                m.DocumentTypeId == _gtDocumentType?.Id &&
                m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = mapping.IsFinal;

            AllowEdit = mapping.AllowEdit;

            RefreshVisibilities();

        }

        /// <summary>
        /// Fetches the document with DocumentUtil.DocumentGTIncludes, its handling units and
        /// lookups, then installs it as the current model with every reference re-pointed to the
        /// instances held in this view model's lists.
        /// </summary>
        public async Task LoadDocumentAsync(Guid documentId)
        {

            Document document = await _documentService.FindByIdAsync(documentId, DocumentUtil.DocumentGTIncludes)
                ?? throw new Exception("Documento não encontrado");

            // A document that comes back without its lines is treated as an error instead of being
            // shown as empty.
            if (document.DocumentLines == null)
            {
                throw new Exception("Documento sem linhas");
            }

            // Kept from the entity because the destination list is rebuilt further down and the
            // selection has to be re-applied by this Id afterwards.
            Guid? destinationLocationId = document.DestinationLocationId;

            DocumentModel documentModel = new DocumentModel(document);

            // A status not present in DocumentStatuses is added so it can still be shown;
            // otherwise the model is pointed at the existing instance.
            if (documentModel.DocumentStatus != null)
            {
                var status = DocumentStatuses.FirstOrDefault(ds => ds.Id == documentModel.DocumentStatusId);

                if (status == null)
                {
                    DocumentStatuses.Add(documentModel.DocumentStatus);
                }
                else
                {
                    documentModel.DocumentStatus = status;
                }
            }

            // Collects the destination handling unit Ids of all allocations, treating missing
            // allocation lists as empty, so HandlingUnits holds exactly the units this document
            // uses.
            List<Guid> handlingUnitIds = document.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations ?? new List<DocumentLineAllocation>())
                .Where(dla => dla.DestinationHandlingUnitId != null)
                .Select(dla => dla.DestinationHandlingUnitId!.Value)
                .ToList();

            List<HandlingUnit> handlingUnits = await _handlingUnitService
                .GetByIdsAsync(handlingUnitIds);

            HandlingUnits.Clear();
            foreach (var unit in handlingUnits)
            {
                HandlingUnits.Add(unit);
            }

            // Replacing the model disposes the previous one and hooks the new one's events, so the
            // assignments below go through DocumentModel_PropertyChanged.
            DocumentModel = documentModel;

            // Navigation properties are re-pointed by Id to objects from the lookup lists, so
            // pickers bound to those lists show the stored values.
            DocumentModel.Series = Series.FirstOrDefault(s => s.Id == DocumentModel.SeriesId);

            DocumentModel.DocumentStatus = this.DocumentStatuses.FirstOrDefault(x => x.Id == DocumentModel.DocumentStatusId);
            
            DocumentModel.OriginLocation = this.OriginLocations.FirstOrDefault(l => l.Id == DocumentModel.OriginLocationId);
            DocumentModel.Driver = Drivers.FirstOrDefault(d => d.Id == DocumentModel.DriverId);
            DocumentModel.Vehicle = Vehicles.FirstOrDefault(d => d.Id == DocumentModel.VehicleId);

            // The destinations depend on the origin just set, so they are rebuilt before the
            // stored destination is selected again.
            await RefreshDestinationLocations();

            DocumentModel.DestinationLocation = this.DestinationLocations.FirstOrDefault(l => l.Id == destinationLocationId);

            // The re-pointing above counts as edits, so the flag is reset to show the loaded
            // document as unchanged.
            DocumentModel.IsChanged = false;

            // The mapping for the loaded status sets IsClosed and AllowEdit.
            DocumentTypeDocumentStatusMapping? mapping = _documentTypeDocumentStatusMappings.First(m =>
                m.DocumentTypeId == _gtDocumentType?.Id &&
                m.DocumentStatusId == DocumentModel.DocumentStatusId);

            IsClosed = mapping.IsFinal;

            AllowEdit = mapping.AllowEdit;

            RefreshVisibilities();
        }

        /// <summary>
        /// Reacts to edits of the current model: a change of IsChanged re-queries Save, and a new
        /// origin rebuilds the destination list.
        /// </summary>
        private void DocumentModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DocumentModel.IsChanged):

                    SaveCommand.NotifyCanExecuteChanged();
                    break;

                case nameof(DocumentModel.OriginLocation):

                    // Not awaited; only a failed reload is logged, through the OnlyOnFaulted
                    // continuation.
                    _ = RefreshDestinationLocations().ContinueWith(
                        t => _logger.LogError(t.Exception, $"{nameof(DocumentGTDetailVM)}.{nameof(RefreshDestinationLocations)}"),
                        TaskContinuationOptions.OnlyOnFaulted);
                    break;
            }

        }
        
        
        /// <summary>
        /// On double click of an empty reference cell, opens the product search; a chosen product
        /// is loaded into the selected line. Nothing happens without a selected line or an origin.
        /// </summary>
        [RelayCommand]
        private async Task ReferenceDoubleClick()
        {
            if (SelectedLine is null) return;
            if (DocumentModel.OriginLocation is null) return;
            
            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                ProductSearchWindow w = new()
                {
                    Owner = Window
                };
                if (w.ShowDialog() != true || w.Result is null) return;
                await LoadProduct(SelectedLine, w.Result.Id!.Value);
            }
        }

        /// <summary>
        /// Returns true when the line ends up with a valid product and false when there is no line
        /// or origin, the search is cancelled, or the typed reference matches no product.
        /// </summary>
        public async Task<bool> OnReferenceLostFocus()
        {
            if (SelectedLine is null) return false;
            if (DocumentModel.OriginLocation is null) return false;

            if (string.IsNullOrWhiteSpace(SelectedLine.ProductReference))
            {
                ProductSearchWindow w = new()
                {
                    Owner = Window
                };
                if (w.ShowDialog() != true || w.Result is null) return false;
                await LoadProduct(SelectedLine, w.Result.Id!.Value);
                return true;
            }
            else
            {
                // When the reference still equals the loaded product's reference nothing is
                // reloaded, so the line keeps its allocations; for product "ABC" with "ABC" typed
                // it returns true at once.
                if (SelectedLine.ProductReference == (SelectedLine.Product?.Reference ?? ""))
                    return true;

                Product? product = await _productService.FindByReferenceAsync(SelectedLine.ProductReference, ["UOM"]);

                if (product is null)
                {
                    return false;
                }

                await LoadProduct(SelectedLine, product.Id!.Value);
                return true;

            }
        }

        /// <summary>
        /// Loads the product with the listed related data and puts it on the line; throws when the
        /// Id matches no product.
        /// </summary>
        protected async Task LoadProduct(DocumentLineModel documentLine, Guid productId)
        {
            string[] includes = [nameof(Product.EggProductionSystem),
                nameof(Product.UOM),
                nameof(Product.ProductType),
                nameof(Product.StockTrackingType)];

            var product = await _productService.FindByIdAsync(productId, includes) ?? throw new Exception("Produto não encontrado");

            documentLine.Product = new ProductModel(product);
            // The first unit-of-measure option is chosen by default, or null when the product
            // offers none.
            documentLine.SelectedUomOption = documentLine.UomOptions.FirstOrDefault();
            // Allocations made for the previous product no longer apply, so they are dropped.
            documentLine.DocumentLineAllocations.Clear();

            // A product reference may have been set, so the origin lock is re-evaluated.
            OnPropertyChanged(nameof(CanChangeOriginLocation));
        }

        [RelayCommand]
        private void QuantityLostFocus()
        {
            if (SelectedLine is null) return;
            if (SelectedLine.Quantity == 0) return;
            if (SelectedLine.DocumentLineAllocations.Count > 0) return;
        }

        /// <summary>
        /// Edits a line in a dialog working on a clone, so the model changes only when the user
        /// confirms.
        /// </summary>
        [RelayCommand]
        public void LineDetails(DocumentLineModel selectedLineModel)
        {
            if (selectedLineModel is null) return;

            DocumentLine documentLine = selectedLineModel.GetEntity().GetClone();
            // A separate list is handed to the dialog; units it adds are merged into HandlingUnits
            // after confirmation.
            List<HandlingUnit> handlingUnits = HandlingUnits.ToList();

            DocumentLineDetailDialog dialog = new(IsClosed, DocumentModel, documentLine, handlingUnits)
            {
                Owner = Window
            };
            if (dialog.ShowDialog() != true || dialog.Result is null) return;

            // If the line is no longer in the document, the dialog result is discarded.
            int index = DocumentModel.DocumentLines.IndexOf(selectedLineModel);
            if (index < 0) return;

            // Adds only units not already present, so units the dialog kept are not duplicated.
            foreach (HandlingUnit handlingUnit in handlingUnits)
            {
                if (!HandlingUnits.Contains(handlingUnit))
                {
                    HandlingUnits.Add(handlingUnit);
                }
            }

            // The edited line replaces the old one at the same position, with its quantity
            // recalculated from the dialog result.
            DocumentLineModel newLine = new(dialog.Result);
            newLine.RecalculateQuantity();

            DocumentModel.DocumentLines.RemoveAt(index);
            DocumentModel.DocumentLines.Insert(index, newLine);
        }

        /// <summary>
        /// Called by the view when the user moves past the last line; it appends a blank line and
        /// always reports success.
        /// </summary>
        public async Task<bool> OnEndOfLine()
        {
            await AddLine();
            return true;
        }

        /// <summary>
        /// Appends an empty line and selects it; a line still without product is dropped on save
        /// unless it is a comment or text line.
        /// </summary>
        [RelayCommand]
        public async Task AddLine()
        {
            DocumentLineModel line = new();
            DocumentModel.DocumentLines.Add(line);
            SelectedLine = line;
            await Task.CompletedTask;
        }

        /// <summary>
        /// Puts every allocation that has no destination handling unit onto one new pallet, or
        /// shows an error when there is none.
        /// </summary>
        [RelayCommand]
        public void PackLines()
        {
            List<DocumentLineAllocationModel> allocations = DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Where(dla => dla.DestinationHandlingUnit is null)
                .ToList();

            if (allocations.Count == 0)
            {
                _messageDialogService.ShowError("Não existem items para paletizar", "Erro Validação");
                return;
            }

            // The pallet counter is one above the highest counter among unsaved handling units:
            // with unsaved PAL0001 and PAL0002 it is 3 and the identifier is PAL0003; with none,
            // Max yields null, so the counter is 1.
            int counter = HandlingUnits
                .Where(hu => hu.Id is null)
                .Max(hu => (int?)hu.Counter)
                .GetValueOrDefault() + 1;

            HandlingUnit pallet = new()
            {
                HandlingUnitTypeId = _palletHandlingUnitType.Id,
                Counter = counter,
                HandlingUnitIdentifier = $"PAL{counter:D4}"
            };

            HandlingUnits.Add(pallet);

            foreach (DocumentLineAllocationModel allocation in allocations)
            {
                allocation.DestinationHandlingUnit = pallet;
            }
        }

        /// <summary>
        /// True when at least one allocation still has no destination handling unit, the same set
        /// PackLines assigns.
        /// </summary>
        public bool CanPackLines()
        {
            return DocumentModel.DocumentLines
                .SelectMany(dl => dl.DocumentLineAllocations)
                .Where(dla => dla.DestinationHandlingUnit is null)
                .Any();
        }

        [RelayCommand]
        public static async Task GridDoubleClick()
        {
        }

        /// <summary>
        /// Removes the selected line and re-evaluates the origin lock, since the removed line may
        /// have been the only one with a product or allocations.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanRemoveLine))]
        public void RemoveLine()
        {
            if (SelectedLine is null) return;
            DocumentModel.DocumentLines.Remove(SelectedLine);

            OnPropertyChanged(nameof(CanChangeOriginLocation));
        }

        bool CanRemoveLine()
        {
            return SelectedLine is not null;
        }

        /// <summary>
        /// Closes the window without saving.
        /// </summary>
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
            ValidationResult validationResult = _documentValidator.Validate(document);
            if (!validationResult.IsValid)
            {
                _messageDialogService.ShowError(validationResult.Reason, "Erro Validação");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Saves the document; newDocumentStatus, when given, becomes the saved status. On success
        /// the saved document is reloaded, so the model gets its Id and the unchanged state from
        /// the server.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanSave))]
        public async Task<bool> Save(DocumentStatus? newDocumentStatus = null)
        {
            // A plain save needs unsaved changes, but a status change is saved even when nothing
            // else changed.
            if (newDocumentStatus is null && !CanSave()) return false;

            // Every allocation takes the header's origin and destination, so they match the
            // document when stored.
            foreach (var line in DocumentModel.DocumentLines)
            {
                foreach (var allocation in line.DocumentLineAllocations)
                {
                    allocation.OriginLocation = DocumentModel.OriginLocation;
                    allocation.DestinationLocation = DocumentModel.DestinationLocation;
                }
            }

            // Closing as finished asks for confirmation when any ordered line is not fully
            // allocated; ordered 10 with 6 allocated triggers the question, and Cancel aborts the
            // save.
            if ((newDocumentStatus ?? DocumentModel.DocumentStatus)!.Code == "finished")
            {
                if (DocumentModel.DocumentLines.Any(dl => dl.OrderedQuantity > 0 && dl.GetAllocatedQuantity() < dl.OrderedQuantity))
                {
                    if (_messageDialogService.Show(
                        "Existem linha não satisfeitas\n Tem a certeza que quer fechar o documento?",
                        "Confirmação",
                        MessageDialogButton.OkCancel,
                        MessageDialogIcon.Question) == MessageDialogResult.Cancel)
                    {
                        return false;
                    }
                }

            }


            // A clone is saved so that the status change and line filtering below do not alter the
            // model shown on screen.
            Document documentEntity = DocumentModel.GetEntity().GetClone();

            if (newDocumentStatus is not null)
            {
                documentEntity.DocumentStatus = newDocumentStatus;
                documentEntity.DocumentStatusId = newDocumentStatus.Id;
            }

            // Comment and text lines are kept; other lines are kept only when they have a product,
            // so blank lines are not sent.
            documentEntity.DocumentLines = documentEntity.DocumentLines!
                .Where(dl => dl.DocumentLineType == DocumentLineType.Comment ||
                        dl.DocumentLineType == DocumentLineType.TextLine ||
                        dl.Product is not null)
                .ToList();

            if (!Validate(documentEntity)) return false;

            // Chosen before saving, while a missing Id still marks a new record.
            var message = documentEntity.Id == null ? "Registo Criado!" : "Registo Atualizado!";

            try
            {
                Guid documentId = await _documentService.SaveDocumentAsync(documentEntity);
                await LoadDocumentAsync(documentId);

                _toastManager.Show(message, "Successo");
                return true;

            }
            catch (Exception ex)
            {
                // The message of each nested exception goes on its own line in the error dialog.
                StringBuilder sb = new();
                while(ex != null)
                {
                    sb.AppendLine(ex.Message);
                    ex = ex.InnerException!;
                }
                _messageDialogService.ShowError("Erro: " + sb , "Erro");
                return false;
            }

        }

        /// <summary>
        /// Save is enabled only while the model reports unsaved changes.
        /// </summary>
        protected bool CanSave()
        {
            return DocumentModel.IsChanged;
        }

        /// <summary>
        /// Saves with the status whose code is "in_transit"; First throws when the loaded statuses
        /// lack that code.
        /// </summary>
        [RelayCommand]
        public async Task SaveAndInTransit()
        {
            DocumentStatus? newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "in_transit");
            await Save(newDocumentStatus);
        }

        /// <summary>
        /// Saves with the status whose code is "finished", which triggers the unsatisfied-lines
        /// check in Save.
        /// </summary>
        [RelayCommand]
        public async Task SaveAndFinish()
        {
            DocumentStatus? newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "finished");
            await Save(newDocumentStatus);
        }

        /// <summary>
        /// After a Yes confirmation, saves with the status whose code is "canceled".
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanCancelDocument))]
        public async Task CancelDocument()
        {
            if (_messageDialogService.Show(
                "Tem a certeza que quer cancelar este documento?\nEsta ação não pode ser anulada.",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question) != MessageDialogResult.Yes)
            {
                return;
            }
            DocumentStatus? newDocumentStatus = DocumentStatuses.First(ds => ds.Code == "canceled");

            await Save(newDocumentStatus);
        }

        /// <summary>
        /// Cancelling is allowed only from the statuses draft, open and confirmed.
        /// </summary>
        protected bool CanCancelDocument()
        {
            if (DocumentModel.DocumentStatus is null) return false;

            List<string> allowedDocumentStatusCodeToDelete = ["draft", "open", "confirmed"];

            if (!allowedDocumentStatusCodeToDelete.Contains(DocumentModel.DocumentStatus.Code)) return false;

            return true;
        }

        /// <summary>
        /// Discards the current model and starts a blank document.
        /// </summary>
        [RelayCommand]
        void New()
        {
            PrepareNewDocument();
        }

        /// <summary>
        /// Only a saved document can be duplicated; IsEditMode follows the same rule.
        /// </summary>
        private bool CanDuplicate() => DocumentModel.Id != null;

        public bool IsEditMode => DocumentModel.Id != null;

        [RelayCommand(CanExecute = nameof(CanDuplicate))]
        void Duplicate()
        {
            DuplicateDocument();
        }

        /// <summary>
        /// Sets the saved document's status to "canceled" through the service and reloads it;
        /// failures are shown in an error dialog.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanDelete))]
        private async Task Delete()
        {

            if (DocumentModel.Id is null) return;

            if (_messageDialogService.Show(
                "Tem a certeza que quer cancelar este documento?",
                "Confirmação",
                MessageDialogButton.YesNo,
                MessageDialogIcon.Question) != MessageDialogResult.Yes)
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
                _messageDialogService.Show(
                    "Erro ao cancelar documento: " + ex.Message,
                    "Cancelar Documento",
                    MessageDialogButton.Ok,
                    MessageDialogIcon.Error
                    );
            }
        }

        /// <summary>
        /// Enabled for a saved document that is not already canceled.
        /// </summary>
        protected bool CanDelete()
        {
            if (DocumentModel.Id is null) return false;
            if (DocumentModel.DocumentStatus?.Code == "canceled") return false;
            return true;
        }


        /// <summary>
        /// Loads the first GT document of the current series; nothing happens without a series,
        /// without a result, or when the result is the open document.
        /// </summary>
        [RelayCommand]
        private async Task First()
        {
            if (_gtDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            Document? document = await _documentService.GetFirstAsync(
                _gtDocumentType.Id!.Value,
                DocumentModel.Series.Id!.Value);

            if (document is null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the next GT document in the series relative to the open one; an unsaved document
        /// has no position, so it needs an Id.
        /// </summary>
        [RelayCommand]
        private async Task Next()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            if (_gtDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            Document? document = await _documentService.GetNextAsync(
                _gtDocumentType.Id!.Value,
                DocumentModel.Series.Id!.Value,
                DocumentModel.Id.Value);

            if (document is null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the previous GT document in the series, with the same guards as Next.
        /// </summary>
        [RelayCommand]
        private async Task Previous()
        {
            if (DocumentModel.Id is null)
            {
                return;
            }

            if (_gtDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            Document? document = await _documentService.GetPreviousAsync(
                _gtDocumentType.Id!.Value,
                DocumentModel.Series.Id!.Value,
                DocumentModel.Id.Value);

            if (document is null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }

        /// <summary>
        /// Loads the last GT document of the current series, skipping when it is already open.
        /// </summary>
        [RelayCommand]
        private async Task Last()
        {
            if (_gtDocumentType is null || DocumentModel.Series is null)
            {
                return;
            }

            Document? document = await _documentService.GetLastAsync(
                _gtDocumentType.Id!.Value,
                DocumentModel.Series.Id!.Value);

            if (document is null || document.Id == DocumentModel.Id)
            {
                return;
            }

            await LoadDocumentAsync(document.Id!.Value);
        }
    }
}
