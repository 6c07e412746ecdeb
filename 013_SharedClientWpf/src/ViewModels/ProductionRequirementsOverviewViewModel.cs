/*
 * Backs a WPF screen listing production requirements for one finished-product location on a
 * selected date, optionally narrowed to one egg production system. InitializeAsync loads the
 * system options, applies any initial selection, then loads the requirements. Once initialized, a
 * change of date or system, or a Document change event from the entity event store, triggers a
 * reload. Each reload takes a version number, so only the newest one updates the option counts and
 * Items on the UI thread. That update also sets grouping and sorting on the default collection
 * view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.ViewModels;
using Shared.Client.Wpf.TerminalDialogs;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.Events;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using static System.Net.Mime.MediaTypeNames;

namespace Shared.Client.Wpf.ViewModels;

public partial class ProductionRequirementsOverviewViewModel : ViewModelBase
{
    public event Action<bool, Document> RequestClose;
    public ObservableCollection<ProductionRequirementModel> Items { get; } = [];
    #region Objects
    readonly IDocumentService _documentService;
    readonly IEggProductionSystemService _eggProductionSystemService;
    readonly IEntityEventStore _entityEventStore;
    readonly IInventoryService _inventoryService;
    readonly IProductPackagingService _productPackagingService;
    readonly IMessageDialogService _messageDialogService;
    #endregion

    [ObservableProperty]
    public partial ObservableCollection<OptionWithCount<EggProductionSystem>> EggProductionSystemOptions { get; set; } = [];

    [ObservableProperty]
    public partial OptionWithCount<EggProductionSystem> SelectedEggProductionSystemOption { get; set; }

    partial void OnSelectedEggProductionSystemOptionChanged(OptionWithCount<EggProductionSystem> oldValue, OptionWithCount<EggProductionSystem> newValue)
    {
        if (!IsInitialized) return;

        if (oldValue?.Item?.Id != newValue?.Item?.Id) _ = RefreshDocumentsReportingErrorsAsync();
    }

    [ObservableProperty]
    public partial DateTime SelectedDate { get; set; } = DateTime.Today;

    /// <summary>
    /// Like the system selection, a date change only reloads once the view model is initialized.
    /// </summary>
    partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
    {
        if (!IsInitialized) return;

        if (oldValue != newValue) _ = RefreshDocumentsReportingErrorsAsync();
    }

    [ObservableProperty]
    public partial bool? SelectAllState { get; set; } = false;

    partial void OnSelectAllStateChanged(bool? oldValue, bool? newValue)
    {
    }

    /// <summary>
    /// Passed to every requirements query as the location whose requirements are listed.
    /// </summary>
    readonly Guid _finishedProductLocationId;
    /// <summary>
    /// Applied once after the options are loaded; if no option has this Id, the selection becomes
    /// null.
    /// </summary>
    readonly Guid? _initialEggProductionSystemId;

    public ProductionRequirementsOverviewViewModel(Guid finishedProductLocationId, Guid? initialEggProductionSystemId = null)
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _productPackagingService = ServiceLocator.GetRequiredService<IProductPackagingService>();
        _finishedProductLocationId = finishedProductLocationId;
        _initialEggProductionSystemId = initialEggProductionSystemId;

        // Any change to any Document reloads the list, so the screen follows edits made elsewhere.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            if (!IsInitialized) return;

            RefreshDocumentsAsync();
        });
    }

    /// <summary>
    /// Options must exist before the initial Id can be matched against them, which is why the
    /// requirements are loaded last.
    /// </summary>
    protected override async Task InitializeAsync()
    {
        await RefreshDataAsync();
        if (_initialEggProductionSystemId != null) SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(x => x.Item?.Id == _initialEggProductionSystemId);

        await RefreshDocumentsAsync();
    }

    async Task RefreshDataAsync()
    {
        await Task.WhenAll(RefreshEggProductionSystems());
    }

    async Task RefreshEggProductionSystems()
    {
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync(null, false);

        var selectedEggProductionSystemId = SelectedEggProductionSystemOption?.Item?.Id;

        EggProductionSystemOptions.Clear();
        EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(null, "[Todos]", default(decimal)));
        foreach (var eps in eggProductionSystems)
        {
            EggProductionSystemOptions.Add(new(eps, eps.Name, default(decimal)));
        }

        SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps => eps.Item?.Id == selectedEggProductionSystemId);
    }

    async Task<List<ProductionRequirementModel>> GetItems()
    {
        return (await InventoryUtil.GetProductionRequirementsAsync(
            _finishedProductLocationId,
            SelectedDate,
            SelectedEggProductionSystemOption?.Item?.Id,
            _documentService,
            _inventoryService,
            _productPackagingService)).Select(x => new ProductionRequirementModel(x)).ToList();
    }

    /// <summary>
    /// Raised at the start of each reload; the UI callback compares it to drop results that an
    /// overlapping reload has superseded.
    /// </summary>
    int _refreshVersion;

    /// <summary>
    /// Used for reloads started from property changes; any exception is shown as an error dialog on
    /// the UI thread instead of being lost.
    /// </summary>
    async Task RefreshDocumentsReportingErrorsAsync()
    {
        try
        {
            await RefreshDocumentsAsync();
        }
        catch (Exception ex)
        {
            _uiThreadHelper.RunOnUIThread(() => _messageDialogService.ShowError($"Erro: {ex.Message}", "Erro Interno"));
        }
    }

    async Task RefreshDocumentsAsync()
    {
        // Example: reload A takes version 1 and reload B takes 2. When A's results arrive, 1
        // differs from 2 and they are discarded.
        var version = System.Threading.Interlocked.Increment(ref _refreshVersion);
        var productionRequirementModels = await GetItems();

        var items = productionRequirementModels;

        // Totals come from all fetched items before the filter below, so every option shows its
        // own count. Grouping reads EggProductionSystemId.Value, so each returned product needs a
        // system Id.
        var orderedQuantityByEggProductionSystem = items
                                                .GroupBy(x => x.Product.EggProductionSystemId.Value)
                                               .ToDictionary(g => g.Key, g => g.Sum(x => x.QuantityToProduce));
        var totalOrderedQuantity = orderedQuantityByEggProductionSystem.Sum(x => x.Value);

        // Only the displayed rows are filtered; the totals above stay unfiltered.
        if (SelectedEggProductionSystemOption?.Item?.Id != null) items = [.. items.Where(x => x.Product.EggProductionSystemId == SelectedEggProductionSystemOption?.Item?.Id)];

        _uiThreadHelper.RunOnUIThread(() =>
        {
            if (version != System.Threading.Volatile.Read(ref _refreshVersion)) return;

            foreach (var eggProductionSystemOption in EggProductionSystemOptions)
            {
                eggProductionSystemOption.Count = eggProductionSystemOption.Item == null
                    ? totalOrderedQuantity
                    : orderedQuantityByEggProductionSystem.TryGetValue(eggProductionSystemOption.Item.Id.Value, out var qty)
                        ? qty
                        : 0m;
            }

            Items.Clear();

            foreach (var item in items)
            {
                Items.Add(item);
            }

            // Groups rows by promised delivery date, sorted by date and then by product name.
            // DeferRefresh applies all changes in one refresh when disposed.
            var view = System.Windows.Data.CollectionViewSource.GetDefaultView(Items);
            using (view.DeferRefresh())
            {
                view.GroupDescriptions.Clear();
                view.SortDescriptions.Clear();

                view.GroupDescriptions.Add(new System.Windows.Data.PropertyGroupDescription(nameof(ProductionRequirementModel.PromisedDeliveryDate)));
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription(nameof(ProductionRequirementModel.PromisedDeliveryDate), System.ComponentModel.ListSortDirection.Ascending));
                view.SortDescriptions.Add(new System.ComponentModel.SortDescription("Product.Name", System.ComponentModel.ListSortDirection.Ascending));
            }
        });
    }

    [RelayCommand]
    protected static void ShowStockDetails(ProductionRequirementModel item)
    {
        // Opens a modal detail dialog for the row's product and its packaging Ids.
        new ProductionPlanMapDetailDialog(new ProductionPlanMapDetailViewModel(item.Product.Id.Value, item.ProductPackagingIds)).ShowDialog();
    }

    [RelayCommand]
    public void Close()
    {
        // Signals the owner to close with false and no document.
        RequestClose?.Invoke(false, null);
    }
}
