/*
 * Backs a WPF screen that lists collection handling units waiting for or in transport, with origin
 * and destination pickers and a state filter. The constructor resolves its services and groups
 * both location lists by parent. It then starts a background load that fetches both location lists
 * in parallel and then the items. Changing any of the three selections runs the item refresh
 * again. That refresh keeps the unfiltered units in AllItems for the summary figures and fills
 * Items with the filtered subset on the UI thread. An exception from any of these background loads
 * is caught and shown in an error message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Animation;

namespace Backoffice.UI.ViewModels
{
    public partial class PendingCollectionsTransportVM : ObservableObject
    {
        private readonly IDocumentService _documentService;
        private readonly IHandlingUnitService _handlingUnitService;
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        public Window? Window { get; set; }
        public ObservableCollection<Location> OriginLocations { get; }
        public ObservableCollection<Location> DestinationLocations { get; }
        /// <summary>
        /// Holds only the two states added in the constructor. It is a plain List, so later changes
        /// are not announced to bindings.
        /// </summary>
        public List<CollectionHandlingUnitState> CollectionHandlingUnitStates { get; }

        /// <summary>
        /// Holds the unfiltered result of the last item refresh. Assigning through the generated
        /// AllItems property raises change notifications for the three summary properties, so the
        /// summaries ignore the selected filters.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(PendingCount))]
        [NotifyPropertyChangedFor(nameof(TotalQuantity))]
        [NotifyPropertyChangedFor(nameof(TotalQuantityText))]
        private List<CollectionHandlingUnit> allItems = new List<CollectionHandlingUnit>();
        /// <summary>
        /// Holds the filtered subset that is displayed. It is only cleared and refilled inside
        /// UI-thread callbacks.
        /// </summary>
        public ObservableCollection<CollectionHandlingUnit> Items { get; }
        [ObservableProperty]
        private Location? selectedOriginLocation;
        [ObservableProperty]
        private Location? selectedDestinationLocation;
        [ObservableProperty]
        private CollectionHandlingUnitStateCode? selectedCollectionHandlingUnitStateCode;
        [ObservableProperty]
        private CollectionHandlingUnit? selectedItem;

        /// <summary>
        /// Counts only units awaiting transport across all items; for example, 3 awaiting and 2 in
        /// transport gives 3.
        /// </summary>
        public int PendingCount =>
            AllItems.Count(x => x.CollectionHandlingUnitStateCode == CollectionHandlingUnitStateCode.AwaitingTransport);

        public decimal TotalQuantity =>
            AllItems.Sum(x => x.Quantity);

        /// <summary>
        /// Uses group separators and no decimals in the current culture, so in an en-US culture
        /// 1234.6 becomes "1,235". The unit abbreviation comes from the first item only, and with
        /// no items it is left out.
        /// </summary>
        public string TotalQuantityText =>
            $"{TotalQuantity:N0} {AllItems.FirstOrDefault()?.Uom?.Abbreviation}";

        public PendingCollectionsTransportVM()
        {
            OriginLocations = new ObservableCollection<Location>();
            DestinationLocations = new ObservableCollection<Location>();
            CollectionHandlingUnitStates =
            [
                CollectionHandlingUnitState.AwaitingTransport,
                CollectionHandlingUnitState.InTransport
            ];
            AllItems = [];
            Items = new ObservableCollection<CollectionHandlingUnit>();

            // These services come from the global service locator, so it must be configured before
            // this view model is constructed.
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _handlingUnitService = ServiceLocator.GetRequiredService<IHandlingUnitService>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The grouping is attached to the default collection views, so controls bound directly
            // to these collections show locations grouped by Parent. The location queries request
            // "Parent" so that this value is loaded.
            var originView = CollectionViewSource.GetDefaultView(OriginLocations);
            originView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));
            
            var destinationView = CollectionViewSource.GetDefaultView(DestinationLocations);
            destinationView.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent!));

            // This call does not wait: the constructor returns before any data arrives, and
            // failures are reported by RunAndReportAsync.
            _ = RunAndReportAsync(InitializeAsync);
        }

        /// <summary>
        /// Awaits the action and catches any exception. The exception message is then shown in a
        /// modal error box, marshalled onto the UI thread.
        /// </summary>
        private async Task RunAndReportAsync(Func<Task> action)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                await _uiThreadHelper.RunOnUIThreadAsync(() => { MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error); });
            }
        }

        private async Task InitializeAsync()
        {
            // Locations load first so that RefreshItemsAsync can match each item's origin against
            // the filled OriginLocations.
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }

        private async Task RefreshDataAsync()
        {
            // Both queries run concurrently, and Task.WhenAll rethrows if either one fails.
            var tasks = new[]
            {
                RefreshOriginLocationsAsync(),
                RefreshDestinationLocationsAsync()
            };
            await Task.WhenAll(tasks);
        }

        private async Task RefreshOriginLocationsAsync()
        {
            // The selected Id is captured before reloading so the selection can be restored onto
            // the new instance with the same Id, or set to null if that Id is gone. Assigning the
            // selection can start an item refresh through OnSelectedOriginLocationChanged.
            var selectedOriginId = SelectedOriginLocation?.Id;
            var filter = new LocationFilter
            {
                TypeIds = [LocationType.EggProductionSiteId]
            };
            var locations = await _locationService.GetAllAsync(null, filter, ["Parent"]);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                OriginLocations.Clear();
                foreach (var location in locations)
                {
                    OriginLocations.Add(location);
                }

                SelectedOriginLocation = selectedOriginId is { } originId
                    ? OriginLocations.FirstOrDefault(x => x.Id == originId)
                    : null;
            });
        }

        private async Task RefreshDestinationLocationsAsync()
        {
            // Restores the selection by Id in the same way as the origin list, here for warehouse
            // locations.
            var selectedDestinationId = SelectedDestinationLocation?.Id;
            var filter = new LocationFilter
            {
                TypeIds = [LocationType.WarehouseId]
            };
            var locations = await _locationService.GetAllAsync(null, filter, ["Parent"]);

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                DestinationLocations.Clear();
                foreach (var location in locations)
                {
                    DestinationLocations.Add(location);
                }

                SelectedDestinationLocation = selectedDestinationId is { } destinationId
                    ? DestinationLocations.FirstOrDefault(x => x.Id == destinationId)
                    : null;
            });
        }

        private async Task RefreshItemsAsync()
        {
            var items = await HandlingUnitUtil.GetPendingCollectionHandlingUnitsAsync(_documentService, _handlingUnitService, _inventoryService, _locationService);

            // AllItems is assigned before filtering so that the summary figures always cover every
            // pending unit.
            AllItems = items.ToList();
            // Filters combine with AND, and a null selection applies no filter. For example,
            // origin A with state InTransport keeps only units from A that are in transport.
            if (SelectedOriginLocation != null)
            {
                items = items.Where(i => i.OriginLocation?.Id == SelectedOriginLocation.Id).ToList();
            }
            if (SelectedDestinationLocation != null)
            {
                items = items.Where(i => i.DestinationLocation?.Id == SelectedDestinationLocation.Id).ToList();
            }
            if (SelectedCollectionHandlingUnitStateCode != null)
            {
                items = items.Where(i => i.CollectionHandlingUnitStateCode == SelectedCollectionHandlingUnitStateCode).ToList();
            }

            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();

                foreach (var item in items)
                {
                    // Replaces the item's origin with the instance from OriginLocations that has
                    // the same Id, so bindings see the same object. If no location matches, the
                    // origin becomes null.
                    if (item.OriginLocation?.Id != null)
                    {
                        item.OriginLocation = OriginLocations
                            .FirstOrDefault(x => x.Id == item.OriginLocation.Id);
                    }
                    Items.Add(item);
                }
            });
        }

        /// <summary>
        /// Each selection change starts its own refresh, without awaiting or cancelling any refresh
        /// already running.
        /// </summary>
        partial void OnSelectedOriginLocationChanged(Location? value)
        {
            _ = RunAndReportAsync(RefreshItemsAsync);
        }

        partial void OnSelectedDestinationLocationChanged(Location? value)
        {
            _ = RunAndReportAsync(RefreshItemsAsync);
        }

        partial void OnSelectedCollectionHandlingUnitStateCodeChanged(CollectionHandlingUnitStateCode? value)
        {
            _ = RunAndReportAsync(RefreshItemsAsync);
        }
    }
}
