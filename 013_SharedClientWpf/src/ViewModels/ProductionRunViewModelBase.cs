/*
 * Holds what every production run screen shares. InitializeAsync loads the three status lists,
 * lets the subclass load its run through InitializeCoreAsync, and then listens for run updates
 * from elsewhere, reloading the run and its replenishments unless a SuppressExternalRefresh scope
 * is open. ExecuteExclusiveAsync lets one operation run at a time, uses an async-local depth so
 * nested calls don't wait on themselves, and toggles IsBusy around the outer call. Assigning
 * ProductionRunModel moves every change handler from the old model and its children to the new one
 * and forwards events to virtual hooks. Dispose ends the event subscription and clears the model.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.Util;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.Wpf.ViewModels;

/// <summary>
/// A consumable an equipment of the grader uses; loaded when its product has stock in the equipment's
/// track location.
/// </summary>
public class ConsumableModel
{
    public required EggGraderEquipment EggGraderEquipment { get; init; }
    public required Product Product { get; init; }
    public StockLevel? StockLevel { get; init; }

    /// <summary>
    /// This is true only when RefreshConsumables found a level with a positive Available in the
    /// equipment's track location.
    /// </summary>
    public bool IsLoaded => StockLevel != null;
    public string Name => Product.Name;
}

/// <summary>
/// What every production run screen shares: the run being worked on and its change hooks, the
/// replenishment and consumable lists, the status lists, and the one-at-a-time gate for operations.
/// </summary>
public abstract partial class ProductionRunViewModelBase : ViewModelBase, IDisposable
{
    protected readonly IEggGraderService _eggGraderService;
    protected readonly IEggProductionSystemService _eggProductionSystemService;
    protected readonly IInventoryService _inventoryService;
    protected readonly ILogger _logger;
    protected readonly ILocationService _locationService;
    protected readonly IMessageDialogService _messageDialogService;
    protected readonly ProductionReplenishmentService _productionReplenishmentService;
    protected readonly IProductionRunService _productionRunService;
    protected readonly IProductionRunStatusService _productionRunStatusService;
    protected readonly IProductionRunSupplyStatusService _productionRunSupplyStatusService;
    protected readonly IProductionStateService _productionStateService;
    protected readonly IToastManager _toastManager;
    protected readonly IEntityEventStore _entityEventStore;

    /// <summary>
    /// Holds the event store registration made in InitializeAsync; Dispose disposes and clears it.
    /// </summary>
    protected readonly List<IDisposable> _disposables = [];

    /// <summary>
    /// These lists stay empty until InitializeAsync loads them, before InitializeCoreAsync runs.
    /// </summary>
    protected List<ProductionState> _productionStates = [];
    protected List<ProductionRunStatus> _productionRunStatuses = [];
    protected List<ProductionRunSupplyStatus> _productionRunSupplyStatuses = [];

    /// <summary>
    /// The gate has a single permit, so only one outer operation runs at a time, and the others
    /// wait in WaitAsync.
    /// </summary>
    private readonly SemaphoreSlim _operationGate = new(1, 1);
    /// <summary>
    /// The value flows with the async call chain. Code awaited inside a running operation sees a
    /// depth of 1 or more, while callers on other flows see 0 and queue at the gate.
    /// </summary>
    private readonly AsyncLocal<int> _exclusiveDepth = new();
    /// <summary>
    /// The counter is changed only through Interlocked and read without a lock by the run-updated
    /// handler.
    /// </summary>
    private int _suppressExternalRefreshCount;

    [ObservableProperty]
    public partial ProductionRunModel? ProductionRunModel { get; set; }

    [ObservableProperty]
    public partial bool IsEditable { get; set; } = true;

    [ObservableProperty]
    public partial int SelectedTabIndex { get; set; }

    [ObservableProperty]
    public partial ProductionRunProductModel? SelectedProductionRunProduct { get; set; }

    [ObservableProperty]
    public partial ProductionRunSupplyModel? SelectedProductionRunSupply { get; set; }

    [ObservableProperty]
    public partial ProductionReplenishmentLineModel? SelectedReplenishment { get; set; }

    [ObservableProperty]
    public partial ConsumableModel? SelectedConsumable { get; set; }

    public ObservableCollection<ProductionReplenishmentLineModel> Replenishments { get; } = [];

    public ObservableCollection<ConsumableModel> Consumables { get; } = [];

    protected ProductionRunViewModelBase(
        IEggGraderService eggGraderService,
        IEggProductionSystemService eggProductionSystemService,
        IInventoryService inventoryService,
        ILogger logger,
        ILocationService locationService,
        IMessageDialogService messageDialogService,
        ProductionReplenishmentService productionReplenishmentService,
        IProductionRunService productionRunService,
        IProductionRunStatusService productionRunStatusService,
        IProductionRunSupplyStatusService productionRunSupplyStatusService,
        IProductionStateService productionStateService,
        IToastManager toastManager,
        IEntityEventStore entityEventStore)
    {
        _eggGraderService = eggGraderService;
        _eggProductionSystemService = eggProductionSystemService;
        _inventoryService = inventoryService;
        _logger = logger;
        _locationService = locationService;
        _messageDialogService = messageDialogService;
        _productionReplenishmentService = productionReplenishmentService;
        _productionRunService = productionRunService;
        _productionRunStatusService = productionRunStatusService;
        _productionRunSupplyStatusService = productionRunSupplyStatusService;
        _productionStateService = productionStateService;
        _toastManager = toastManager;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Loads the status lists, lets the screen load its run, then follows changes other clients make
    /// to that run.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        try
        {
            _productionStates = await _productionStateService.GetAllAsync();
            _productionRunStatuses = await _productionRunStatusService.GetAllAsync();
            _productionRunSupplyStatuses = await _productionRunSupplyStatusService.GetAllAsync();

            // InitializeCoreAsync runs after the status lists are loaded, so the subclass can use
            // them while loading its run.
            await InitializeCoreAsync();

            // The handler is registered only after InitializeCoreAsync succeeds. If any earlier
            // step throws, the catch below reports it and no external refresh is set up.
            _disposables.Add(_entityEventStore.RegisterHandler<EntityUpdatedEvent<ProductionRun, Guid>>(async evt =>
            {
                // Changes this screen makes itself are refreshed by the operation that made them.
                if (_suppressExternalRefreshCount > 0) return;
                // Updates for other runs are ignored, and so are all updates while the run has no
                // Id yet.
                if (ProductionRunModel?.Id == null || evt.EntityId != ProductionRunModel.Id) return;

                try
                {
                    // The handler runs on its own, outside any caller, so failures are only
                    // logged.
                    await RefreshProductionRunAsync();
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Erro ao atualizar produção");
                }
            }));
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Erro ao iniciar produção");
            // An initialization failure is logged and shown, and it is not rethrown to the caller.
            _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno");
        }
    }

    /// <summary>
    /// Loads or creates the screen's run.
    /// </summary>
    protected abstract Task InitializeCoreAsync();

    /// <summary>
    /// While the returned scope is open, run updates pushed by the server do not reload the screen.
    /// </summary>
    protected IDisposable SuppressExternalRefresh()
    {
        // Scopes may overlap. With two open the count is 2, and external refreshes resume only
        // after both are disposed.
        Interlocked.Increment(ref _suppressExternalRefreshCount);
        return new Scope(() => Interlocked.Decrement(ref _suppressExternalRefreshCount));
    }

    /// <summary>
    /// Runs one operation at a time. A call made from inside a running operation (same async flow)
    /// runs directly instead of waiting on itself.
    /// </summary>
    protected async Task ExecuteExclusiveAsync(Func<CancellationToken, Task> action, CancellationToken ct)
    {
        // This is the re-entrant path. It neither waits on the gate nor touches IsBusy; it only
        // counts depth so that the outer call's reset still applies.
        if (_exclusiveDepth.Value > 0)
        {
            _exclusiveDepth.Value++;
            try
            {
                await action(ct);
            }
            finally
            {
                _exclusiveDepth.Value--;
            }
            return;
        }

        // If ct is cancelled while waiting, WaitAsync throws, and nothing has been changed yet.
        await _operationGate.WaitAsync(ct);
        // The depth is set after the gate is taken, so the action and everything it awaits take
        // the re-entrant path on nested calls.
        _exclusiveDepth.Value = 1;

        await _uiThreadHelper.RunOnUIThreadAsync(() => { IsBusy = true; return Task.CompletedTask; });

        try
        {
            await action(ct);
        }
        finally
        {
            // IsBusy is cleared, the depth reset and the gate released even when the action
            // throws; the exception then propagates to the caller.
            await _uiThreadHelper.RunOnUIThreadAsync(() => { IsBusy = false; return Task.CompletedTask; });

            _exclusiveDepth.Value = 0;
            _operationGate.Release();
        }
    }

    /// <summary>
    /// Replaces the model with the stored run. The selections move to the same product and supply
    /// of the new model.
    /// </summary>
    protected async Task LoadProductionRunAsync(Guid id)
    {
        // A run that can't be found becomes an exception for the caller.
        var entity = await _productionRunService.FindByIdAsync(id, ProductionRunUtil.Includes)
                     ?? throw new Exception("Produção não encontrada");

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The ids are captured before the model is replaced, because the new model holds new
            // item instances. Items without an Id never match, so their selection becomes null.
            var selectedProductId = SelectedProductionRunProduct?.Id;
            var selectedSupplyId = SelectedProductionRunSupply?.Id;

            // This assignment goes through the property setter, which calls
            // OnProductionRunModelChanged to move all handlers to the new model.
            ProductionRunModel = new ProductionRunModel(entity);

            SelectedProductionRunProduct = ProductionRunModel.ProductionRunProducts.FirstOrDefault(p => p.Id != null && p.Id == selectedProductId);
            SelectedProductionRunSupply = ProductionRunModel.ProductionRunSupplies.FirstOrDefault(s => s.Id != null && s.Id == selectedSupplyId);
            return Task.CompletedTask;
        });
    }

    protected async Task RefreshProductionRunAsync()
    {
        // Nothing happens while there is no run or the run has no Id.
        if (ProductionRunModel?.Id == null) return;

        await LoadProductionRunAsync(ProductionRunModel.Id.Value);
        await RefreshReplenishments();
    }

    /// <summary>
    /// One grid line per stock level of each replenishment; a replenishment without stock shows one
    /// empty line, which is where stock is booked in.
    /// </summary>
    protected async Task RefreshReplenishments()
    {
        if (ProductionRunModel?.EggGrader == null) return;

        // Only the argument values passed here are known; the service defines what the null and
        // the three flags mean.
        var replenishments = await _productionReplenishmentService.CalculateReplenishmentsAsync(ProductionRunModel, null, false, false, true);

        var lines = new List<ProductionReplenishmentLineModel>();
        foreach (var replenishment in replenishments)
        {
            // For example, a replenishment with no lines gives one line with a null StockLevel,
            // and one with two lines adds both lines.
            if (replenishment.Lines.Count == 0)
                lines.Add(new ProductionReplenishmentLineModel { Parent = replenishment, StockLevel = null });
            else
                lines.AddRange(replenishment.Lines);
        }

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Replenishments.Clear();
            foreach (var line in lines)
                Replenishments.Add(line);
            return Task.CompletedTask;
        });
    }

    /// <summary>
    /// The active consumables of each equipment of the run's grader, with the stock loaded in the
    /// equipment's track location.
    /// </summary>
    protected async Task RefreshConsumables()
    {
        // Without a grader or a grader Id the list stays empty, and Consumables is still cleared
        // below.
        var eggGrader = ProductionRunModel?.EggGrader?.GetEntity();
        var items = new List<ConsumableModel>();

        if (eggGrader?.Id != null)
        {
            var trackLocations = await _locationService.GetVirtualForEggGraderAsync(eggGrader.Id.Value);

            foreach (var equipment in eggGrader.EggGraderEquipments ?? [])
            {
                // Each equipment is matched to a location whose EggGraderTrackNum equals its
                // track. With no match the equipment's consumables are still listed, without
                // stock.
                var trackLocation = trackLocations.FirstOrDefault(l => l.EggGraderTrackNum == equipment.EggGraderTrack);

                // Inactive consumables and consumables without a product are skipped.
                foreach (var consumable in (equipment.EggGraderEquipmentConsumables ?? []).Where(c => c.IsActive && c.Product != null))
                {
                    StockLevel? loadedStock = null;
                    if (trackLocation?.Id != null)
                    {
                        // One inventory query is made per consumable. IncludeVirtual is needed
                        // because the track locations come from GetVirtualForEggGraderAsync.
                        var stockLevels = await _inventoryService.GetStockLevelsAsync(new InventoryFilter
                        {
                            ProductIds = [consumable.Product!.Id!.Value],
                            LocationIds = [trackLocation.Id.Value],
                            IncludeVirtual = true
                        });
                        // Only a level with a positive Available counts as loaded; with none,
                        // StockLevel stays null and IsLoaded is false.
                        loadedStock = stockLevels.FirstOrDefault(sl => sl.Available > 0);
                    }

                    items.Add(new ConsumableModel
                    {
                        EggGraderEquipment = equipment,
                        Product = consumable.Product!,
                        StockLevel = loadedStock
                    });
                }
            }
        }

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            // The selection is kept by its (equipment Id, product Id) pair. When that pair no
            // longer appears, SelectedConsumable becomes null.
            var selectedKey = (SelectedConsumable?.EggGraderEquipment.Id, SelectedConsumable?.Product.Id);

            Consumables.Clear();
            foreach (var item in items)
                Consumables.Add(item);

            SelectedConsumable = Consumables.FirstOrDefault(c => (c.EggGraderEquipment.Id, c.Product.Id) == selectedKey);
            return Task.CompletedTask;
        });
    }

    #region Model change hooks

    /// <summary>
    /// The ObservableProperty setter calls this after the value changes. Detaching from the old
    /// model and its products, supplies and batches stops a replaced model from still calling the
    /// hooks.
    /// </summary>
    partial void OnProductionRunModelChanged(ProductionRunModel? oldValue, ProductionRunModel? newValue)
    {
        if (oldValue != null)
        {
            oldValue.PropertyChanged -= OnProductionRunModelPropertyChanged;
            oldValue.ProductionRunProducts.CollectionChanged -= OnProductionRunProductsCollectionChanged;
            oldValue.ProductionRunSupplies.CollectionChanged -= ProductionRunSupplies_CollectionChanged;
            oldValue.ProductionBatches.CollectionChanged -= ProductionBatches_CollectionChanged;
            foreach (var product in oldValue.ProductionRunProducts) product.PropertyChanged -= ProductionRunProduct_PropertyChanged;
            foreach (var supply in oldValue.ProductionRunSupplies) supply.PropertyChanged -= ProductionRunSupply_PropertyChanged;
            foreach (var batch in oldValue.ProductionBatches) batch.PropertyChanged -= ProductionRunModel_ProductionBatchPropertyChanged;
        }

        if (newValue != null)
        {
            newValue.PropertyChanged += OnProductionRunModelPropertyChanged;
            newValue.ProductionRunProducts.CollectionChanged += OnProductionRunProductsCollectionChanged;
            newValue.ProductionRunSupplies.CollectionChanged += ProductionRunSupplies_CollectionChanged;
            newValue.ProductionBatches.CollectionChanged += ProductionBatches_CollectionChanged;
            foreach (var product in newValue.ProductionRunProducts) product.PropertyChanged += ProductionRunProduct_PropertyChanged;
            foreach (var supply in newValue.ProductionRunSupplies) supply.PropertyChanged += ProductionRunSupply_PropertyChanged;
            foreach (var batch in newValue.ProductionBatches) batch.PropertyChanged += ProductionRunModel_ProductionBatchPropertyChanged;
        }

        // The subclass hook runs after the new model is wired, so it can rely on the handlers
        // being in place.
        ProductionRunModelChanged(oldValue, newValue);
    }

    /// <summary>
    /// Called after the screen's run is replaced.
    /// </summary>
    protected virtual void ProductionRunModelChanged(ProductionRunModel? oldValue, ProductionRunModel? newValue)
    {
    }

    protected virtual void OnProductionRunModelPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    protected virtual void ProductionRunModel_ProductionBatchPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// Keeps a product's handler in step with additions to and removals from the collection. An
    /// override that skips the base call leaves those products unwired.
    /// </summary>
    protected virtual void OnProductionRunProductsCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var item in e.OldItems?.OfType<ProductionRunProductModel>() ?? [])
            item.PropertyChanged -= ProductionRunProduct_PropertyChanged;
        foreach (var item in e.NewItems?.OfType<ProductionRunProductModel>() ?? [])
            item.PropertyChanged += ProductionRunProduct_PropertyChanged;
    }

    protected virtual void OnProductionRunProductPropertyChanged(ProductionRunProductModel? productionRunProductModel, PropertyChangedEventArgs e)
    {
    }

    protected virtual void OnProductionRunSupplyPropertyChanged(ProductionRunSupplyModel? productionRunSupplyModel, PropertyChangedEventArgs e)
    {
    }

    /// <summary>
    /// Hook for a screen that must persist the run once a product's next packaging has become its
    /// current one.
    /// </summary>
    protected virtual Task OnReplenishmentsPromotedPackagingAsync() => Task.CompletedTask;

    /// <summary>
    /// A sender that is not a ProductionRunProductModel reaches the hook as null.
    /// </summary>
    private void ProductionRunProduct_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        => OnProductionRunProductPropertyChanged(sender as ProductionRunProductModel, e);

    private void ProductionRunSupply_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        => OnProductionRunSupplyPropertyChanged(sender as ProductionRunSupplyModel, e);

    /// <summary>
    /// Keeps supply handlers in step with the collection, the same way as for products.
    /// </summary>
    private void ProductionRunSupplies_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var item in e.OldItems?.OfType<ProductionRunSupplyModel>() ?? [])
            item.PropertyChanged -= ProductionRunSupply_PropertyChanged;
        foreach (var item in e.NewItems?.OfType<ProductionRunSupplyModel>() ?? [])
            item.PropertyChanged += ProductionRunSupply_PropertyChanged;
    }

    private void ProductionBatches_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        foreach (var item in e.OldItems?.OfType<ProductionBatchModel>() ?? [])
            item.PropertyChanged -= ProductionRunModel_ProductionBatchPropertyChanged;
        foreach (var item in e.NewItems?.OfType<ProductionBatchModel>() ?? [])
            item.PropertyChanged += ProductionRunModel_ProductionBatchPropertyChanged;
    }

    #endregion

    /// <summary>
    /// Disposing the registrations ends the external refresh. Setting the model to null then
    /// unhooks all model handlers and calls ProductionRunModelChanged with a null new value.
    /// </summary>
    public void Dispose()
    {
        foreach (var disposable in _disposables)
            disposable.Dispose();
        _disposables.Clear();

        ProductionRunModel = null;
    }

    /// <summary>
    /// The disposable returned by SuppressExternalRefresh; it runs its action once.
    /// </summary>
    private sealed class Scope(Action onDispose) : IDisposable
    {
        private Action? _onDispose = onDispose;

        public void Dispose()
        {
            _onDispose?.Invoke();
            // The action is dropped after its first run, so a second Dispose can't decrement the
            // counter again.
            _onDispose = null;
        }
    }
}
