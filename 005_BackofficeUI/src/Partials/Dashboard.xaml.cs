/*
 * A WPF control that serves as its own view model for a back-office dashboard: it fetches one
 * snapshot of counters, document lists and alerts from a dashboard service and copies it into
 * observable properties bound by its layout. The first fetch is tied to the hosting window and
 * runs once, either at once if that window is already loaded or when its Loaded event fires. Each
 * Document change reported by the entity event store triggers another fetch, and results are
 * always applied on the UI thread. Closing the owner window detaches the handlers and releases the
 * event subscription; relay commands open a separate window per tile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Backoffice.Interfaces;
using Backoffice.UI.Views;
using Backoffice.ValueObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.Partials
{
    [ObservableObject]
    public partial class Dashboard : UserControl
    {
        /// <summary>
        /// Window currently hosting the control, kept so its handlers can be moved if the control
        /// lands in another window and removed when it closes.
        /// </summary>
        private Window? _ownerWindow;
        /// <summary>
        /// Cached initial-load task; once set, later callers get the same task instead of fetching
        /// again.
        /// </summary>
        private Task? _initializeTask;
        /// <summary>
        /// Holds the event store registration so it is released when the owner window closes.
        /// </summary>
        private readonly CompositeDisposable _disposables = new();
        private readonly IDashboardService _dashboardService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Set before disposal so a second close notification returns early.
        /// </summary>
        private bool _disposeStarted;

        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        private int shipmentsTodayCount;

        [ObservableProperty]
        private int pendingOrderCount;

        [ObservableProperty]
        private int lowStockProductsCount;

        [ObservableProperty]
        private int receiptsToValidateCount;

        [ObservableProperty]
        private int receiptDivergenceCount;

        [ObservableProperty]
        private int pendingCollectionHandlingUnitCount;

        [ObservableProperty]
        private int urgentHandlingUnitCount;

        [ObservableProperty]
        private int stockRuptureProductCount;

        [ObservableProperty]
        private int expiredProductsCount;

        [ObservableProperty]
        private int criticalValidityCount;

        [ObservableProperty]
        private int warningValidityCount;

        [ObservableProperty]
        private int productionLotCount;

        [ObservableProperty]
        private int productionUnitsToProduceCount;

        [ObservableProperty]
        private int productionRequirementsCount;

        /// <summary>
        /// Replaced with a new list on each refresh rather than mutated, so the generated setter
        /// sees a different instance and raises a change notification.
        /// </summary>
        [ObservableProperty]
        private List<DocumentModel> latestDocuments = new();

        [ObservableProperty]
        private List<DocumentModel> inProgressBatches = new();

        [ObservableProperty]
        private List<DashboardAlert> alerts = new();

        public Dashboard()
        {
            InitializeComponent();

            // In the designer the constructor stops after building the layout, so no services are
            // resolved, no events are registered and the service fields stay null.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            _dashboardService = ServiceLocator.GetRequiredService<IDashboardService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Only the layout root gets this control as DataContext, so its bindings hit the
            // generated properties while the control's own DataContext is untouched.
            LayoutRoot.DataContext = this;

            // Any Document change refetches the whole snapshot; the task is discarded, so the
            // handler returns without waiting for the fetch.
            _disposables.Add(
                _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
                {
                    _ = RefreshData();
                }));

            // Setup waits for Loaded because Window.GetWindow needs the control to be in a visual
            // tree.
            Loaded += Dashboard_Loaded;
        }

        /// <summary>
        /// Loaded fires again each time the control is re-added to a tree; the reference check
        /// makes a reload in the same window do nothing, while a move to a new window unhooks the
        /// old one first.
        /// </summary>
        private async void Dashboard_Loaded(object sender, RoutedEventArgs e)
        {
            var window = Window.GetWindow(this);
            if (window == null)
            {
                return;
            }

            if (ReferenceEquals(_ownerWindow, window))
            {
                return;
            }

            if (_ownerWindow != null)
            {
                _ownerWindow.Loaded -= OwnerWindow_Loaded;
                _ownerWindow.Closed -= OwnerWindow_Closed;
            }

            _ownerWindow = window;
            _ownerWindow.Closed += OwnerWindow_Closed;

            // A window that has already loaded will not raise Loaded again, so the first fetch
            // starts now; otherwise it waits for the window.
            if (_ownerWindow.IsLoaded)
            {
                await InitializeViewModelOnceAsync();
            }
            else
            {
                _ownerWindow.Loaded += OwnerWindow_Loaded;
            }
        }

        private async void OwnerWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (_ownerWindow == null)
            {
                return;
            }

            // Unhooked before awaiting so this handler runs at most once per window.
            _ownerWindow.Loaded -= OwnerWindow_Loaded;
            await InitializeViewModelOnceAsync();
        }

        /// <summary>
        /// The control's lifetime ends with its window: handlers are removed, the field is cleared
        /// and the event registration is disposed.
        /// </summary>
        private async void OwnerWindow_Closed(object? sender, EventArgs e)
        {
            if (_ownerWindow != null)
            {
                _ownerWindow.Loaded -= OwnerWindow_Loaded;
                _ownerWindow.Closed -= OwnerWindow_Closed;
                _ownerWindow = null;
            }

            await DisposeOnceAsync();
        }


        /// <summary>
        /// Both the control's and the window's Loaded paths can reach here; they share one task, so
        /// the first fetch happens once.
        /// </summary>
        private Task InitializeViewModelOnceAsync()
        {
            if (_initializeTask != null)
            {
                return _initializeTask;
            }

            _initializeTask = InitializeAsync();
            return _initializeTask;
        }

        /// <summary>
        /// Only this first fetch toggles IsBusy and reports errors in a message box; IsBusy is
        /// reset in finally even after a failure.
        /// </summary>
        private async Task InitializeAsync()
        {
            IsBusy = true;
            try
            {
                await RefreshData();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task DisposeOnceAsync()
        {
            if (_disposeStarted)
            {
                return;
            }

            _disposeStarted = true;

            _disposables.Dispose();
        }

        /// <summary>
        /// The fetch may finish off the UI thread, so applying it is marshalled through the helper,
        /// since the setters raise change notifications for WPF bindings.
        /// </summary>
        private async Task RefreshData()
        {
            var snapshot = await _dashboardService.GetSnapshotAsync();
            await _uiThreadHelper.RunOnUIThreadAsync(() => ApplySnapshot(snapshot));
        }
        /// <summary>
        /// Several names differ from their source, e.g. ExpiredProductsCount takes ExpiredLotCount
        /// and ProductionRequirementsCount takes RequiredProductCount.
        /// </summary>
        private void ApplySnapshot(DashboardSnapshot snapshot)
        {
            ShipmentsTodayCount = snapshot.ShipmentsTodayCount;
            PendingOrderCount = snapshot.PendingOrderCount;
            LowStockProductsCount = snapshot.LowStockProductCount;
            StockRuptureProductCount = snapshot.StockRuptureProductCount;
            ExpiredProductsCount = snapshot.ExpiredLotCount;
            CriticalValidityCount = snapshot.CriticalValidityCount;
            WarningValidityCount = snapshot.WarningValidityCount;

            ReceiptsToValidateCount = snapshot.ReceiptsToValidateCount;
            ReceiptDivergenceCount = snapshot.ReceiptDivergenceCount;
            PendingCollectionHandlingUnitCount = snapshot.PendingCollectionHandlingUnitCount;
            UrgentHandlingUnitCount = snapshot.UrgentHandlingUnitCount;
            ProductionLotCount = snapshot.ActiveProductionLotCount;
            ProductionRequirementsCount = snapshot.RequiredProductCount;
            ProductionUnitsToProduceCount = snapshot.UnitsToProduce;

            // Raw documents are wrapped in DocumentModel, and each list is built anew so bindings
            // receive a fresh instance.
            LatestDocuments = snapshot.LatestDocuments.Select(x => new DocumentModel(x)).ToList();
            InProgressBatches = snapshot.InProgressBatches.Select(x => new DocumentModel(x)).ToList();
            Alerts = snapshot.Alerts.ToList();
        }




        /// <summary>
        /// The attribute generates a command property bound from the layout; every invocation opens
        /// another non-modal window.
        /// </summary>
        [RelayCommand]
        private void OpenShipmentsToday()
        {
            // DateTime.Today is the local date with a zero time part.
            var window = new DocumentEXIndexWindow(DateTime.Today);
            window.Show();
        }

        [RelayCommand]
        private void OpenPendingOrders()
        {
            var window = new OrderFulfillmentInquiryWindow();
            window.Show();
        }

        [RelayCommand]
        private void OpenReceiptsToValidade()
        {
            // The receipts index is opened with the open-status id.
            var window = new DocumentRMIndexWindow(DocumentStatus.OpenId);
            window.Show();
        }

        [RelayCommand]
        private void OpenProductionRequirements()
        {
            var window = new ProductionRequirementsConsultWindow();
            window.Show();
        }

        /// <summary>
        /// Public, unlike the other handlers, yet its generated command is used the same way.
        /// </summary>
        [RelayCommand]
        public void OpenPendingCollections()
        {
            var window = new PendingCollectionsTransportWindow();
            window.Show();
        }

        [RelayCommand]
        private void OpenLowStockProducts()
        {
            var window = new LowStockProductIndexWindow();
            window.Show();
        }

        [RelayCommand]
        private void OpenValidityRiskIndex()
        {
            var window = new ValidityRiskIndexWindow();
            window.Show();
        }

        [RelayCommand]
        private void OpenProductionLots()
        {
            var window = new DocumentLPIndexWindow();
            window.Show();
        }

    }
}
