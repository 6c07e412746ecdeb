/*
 * Backs a WPF stock-level screen. It loads the locations that have stock, fetches stock rows from
 * the inventory service using the current location, product and lot filters, and reshapes the flat
 * rows into a tree rooted at products that can be split further by location, lot and handling
 * unit. Filter changes queue a stock refresh through one shared cancellation source and a version
 * counter, so only the newest request updates the view, and lot-code typing is debounced. Grouping
 * toggles only regroup the cached rows without a new fetch. Printing reuses the same filter and
 * grouping flags.
 */
using Backoffice.Enums;
using Backoffice.UI.Views.Dialogs;
using Shared.Client.Services;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Wpf.Components;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class StockLevelIndexVM : ObservableObject
{
    /// <summary>
    /// Wait applied only to refreshes started by lot-code edits, so each keystroke cancels the
    /// previous wait and fast typing ends in a single query.
    /// </summary>
    private const int LotFilterDebounceMilliseconds = 300;

    private readonly IInventoryService _inventoryService;
    private readonly ILocationService _locationService;
    private readonly StockPrintingService _stockPrintingService;

    /// <summary>
    /// Holds the token of the latest queued stock refresh; CreateRefreshToken and
    /// CancelPendingRefresh replace, cancel and dispose it.
    /// </summary>
    private CancellationTokenSource? _pendingRefreshCts;
    /// <summary>
    /// While true, the filter change handlers do not queue refreshes, so a batch of filter changes
    /// does not fire one query per property.
    /// </summary>
    private bool _suspendAutoRefresh;
    /// <summary>
    /// Each stock request takes the next number. A request applies its results or errors, or clears
    /// IsBusy, only while its number still matches, so a slow older response cannot overwrite a
    /// newer one.
    /// </summary>
    private int _stockRefreshVersion;

    /// <summary>
    /// Last fetched rows; the tree is rebuilt from these when grouping changes, without another
    /// fetch.
    /// </summary>
    private List<StockLevel> _rawStockLevels = [];
    public Window? Window { get; set; }

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    private bool isBusy;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    private string errorMessage = string.Empty;

    [ObservableProperty]
    private bool groupByLocation;

    [ObservableProperty]
    private bool groupByLot;

    [ObservableProperty]
    private bool groupByHu;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private Location? selectedLocation;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
    [NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private Product? selectedProduct;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string lotCode = string.Empty;

    public string SelectedProductDisplayName =>
        SelectedProduct?.Name ?? string.Empty;

    public bool HasSelectedProduct =>
        SelectedProduct is not null;

    public bool HasActiveFilters =>
        SelectedLocation is not null ||
        SelectedProduct is not null ||
        !string.IsNullOrWhiteSpace(LotCode);

    /// <summary>
    /// An error takes priority over busy, and busy over empty. For example, 5 rows across 2
    /// products with no error shows "5 registo(s) de stock, 2 produto(s).".
    /// </summary>
    public string StatusText =>
        !string.IsNullOrWhiteSpace(ErrorMessage) ? ErrorMessage :
        IsBusy ? "A carregar stock..." :
        _rawStockLevels.Count == 0 ? "Sem resultados." :
        $"{_rawStockLevels.Count} registo(s) de stock, {StockTree.Count} produto(s).";

    public ObservableCollection<Location> Locations { get; } = [];

    public ObservableCollection<StockLevelTreeNode> StockTree { get; } = [];

    public StockLevelIndexVM(
        IInventoryService inventoryService,
        ILocationService locationService,
        StockPrintingService stockPrintingService)
    {
        _inventoryService = inventoryService;
        _locationService = locationService;
        _stockPrintingService = stockPrintingService;

        // Started without awaiting; InitializeAsync catches failures and shows them in
        // ErrorMessage.
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            await RefreshAllAsync();
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Erro ao carregar locais: {ex.Message}";
        }
    }

    [RelayCommand]
    private async Task Refresh()
    {
        await RefreshAllAsync();
    }

    [RelayCommand(CanExecute = nameof(HasActiveFilters))]
    private async Task ClearFilters()
    {
        // Suspend auto refresh so that clearing three filters does not queue three queries; a
        // single refresh is queued after the finally block.
        _suspendAutoRefresh = true;
        try
        {
            SelectedLocation = null;
            SelectedProduct = null;
            LotCode = string.Empty;
        }
        finally
        {
            _suspendAutoRefresh = false;
        }

        QueueStockRefresh(false);
        // No real awaiting happens here; this only completes the async command.
        await Task.CompletedTask;
    }

    [RelayCommand]
    private void ProductSearch()
    {
        var selected = ShowProductSearchWindow();
        // A cancelled search leaves the current product filter unchanged.
        if (selected is null) return;
        SelectedProduct = selected;
    }

    [RelayCommand(CanExecute = nameof(HasSelectedProduct))]
    private void ProductClear()
    {
        SelectedProduct = null;
    }

    private async Task RefreshAllAsync()
    {
        // Drop any queued stock refresh, because a full reload follows.
        CancelPendingRefresh();
        // Reassigning SelectedLocation after the reload raises its change handler; suspension
        // keeps it from queuing a second query, since an explicit fetch follows below.
        _suspendAutoRefresh = true;
        try
        {
            await RefreshLocationsAsync();
        }
        finally
        {
            _suspendAutoRefresh = false;
        }

        var cancellationToken = CreateRefreshToken();
        // Explicit immediate fetch that is awaited, unlike the queued ones.
        await RefreshStockLevelsAsync(false, cancellationToken);
    }

    private void QueueStockRefresh(bool debounce)
    {
        if (_suspendAutoRefresh)
            return;

        var cancellationToken = CreateRefreshToken();
        // Not awaited; RefreshStockLevelsAsync catches its own exceptions.
        _ = RefreshStockLevelsAsync(debounce, cancellationToken);
    }

    private CancellationToken CreateRefreshToken()
    {
        // Each new token cancels the previous one, so at most one refresh is pending at a time.
        CancelPendingRefresh();
        _pendingRefreshCts = new CancellationTokenSource();
        return _pendingRefreshCts.Token;
    }

    private void CancelPendingRefresh()
    {
        if (_pendingRefreshCts is null)
            return;

        try
        {
            _pendingRefreshCts.Cancel();
        }
        catch
        {
            // ignora cancelamentos antigos que já não têm valor para a UI
        }

        // A refresh still running with the old token keeps seeing it as cancelled and stops at its
        // next check.
        _pendingRefreshCts.Dispose();
        _pendingRefreshCts = null;
    }

    private async Task RefreshLocationsAsync()
    {
        // The selection is kept by Id because the list is refilled with the newly fetched
        // instances.
        var selectedLocationId = SelectedLocation?.Id;
        var locations = await _locationService.GetAllAsync(
            filter: new LocationFilter
            {
                HasStock = true,
            }
        );
        var orderedLocations = locations.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase).ToList();

        await Application.Current.Dispatcher.InvokeAsync(() =>
        {
            Locations.Clear();
            foreach (var location in orderedLocations)
                Locations.Add(location);

            // If the previously selected location no longer appears among locations with stock,
            // the selection becomes null.
            SelectedLocation = selectedLocationId is not null
                ? Locations.FirstOrDefault(x => x.Id == selectedLocationId.Value)
                : null;
        });
    }

    private async Task RefreshStockLevelsAsync(bool debounce, CancellationToken cancellationToken)
    {
        // Atomic increment, so every request gets a distinct, increasing number to compare against
        // the field later.
        var requestVersion = Interlocked.Increment(ref _stockRefreshVersion);

        try
        {
            if (debounce)
            {
                // Cancelling during this wait throws OperationCanceledException, which the catch
                // below ignores.
                await Task.Delay(LotFilterDebounceMilliseconds, cancellationToken);
            }

            cancellationToken.ThrowIfCancellationRequested();

            IsBusy = true;
            ErrorMessage = string.Empty;

            var rawStockLevels = await _inventoryService.GetStockLevelsAsync(
                filter: BuildCurrentFilter());

            cancellationToken.ThrowIfCancellationRequested();

            // A newer request has started since this one, so its results are discarded.
            if (requestVersion != _stockRefreshVersion)
                return;

            // A null result from the service is treated as an empty list.
            _rawStockLevels = rawStockLevels?.ToList() ?? [];

            RebuildTree();
        }
        catch (OperationCanceledException)
        {
            // cancelado por uma pesquisa mais recente
        }
        catch (Exception ex)
        {
            // A failure from a superseded request is dropped, so it does not replace newer results
            // with an error.
            if (requestVersion != _stockRefreshVersion)
                return;

            _rawStockLevels = [];
            await Application.Current.Dispatcher.InvokeAsync(() => StockTree.Clear());
            ErrorMessage = $"Erro ao carregar stock: {ex.Message}";
            OnPropertyChanged(nameof(StatusText));
        }
        finally
        {
            // Only the newest, non-cancelled request clears IsBusy; a cancelled one leaves that to
            // the request that replaced it.
            if (requestVersion == _stockRefreshVersion && !cancellationToken.IsCancellationRequested)
            {
                IsBusy = false;
                OnPropertyChanged(nameof(StatusText));
            }
        }
    }

    private void RebuildTree()
    {
        var groupSequence = GetSelectedGroupingSequence();

        // Rows are grouped by product Id and name, and rows without a product form one "(Sem
        // produto)" group; products are ordered by name, ignoring case.
        var rootNodes = _rawStockLevels
            .GroupBy(x => new
            {
                ProductId = x.Product?.Id,
                ProductName = x.Product?.Name ?? "(Sem produto)"
            })
            .OrderBy(g => g.Key.ProductName, StringComparer.CurrentCultureIgnoreCase)
            .Select(productGroup =>
            {
                var productItems = productGroup.ToList();
                var productNode = CreateProductNode(productGroup.Key.ProductName, productItems);

                foreach (var child in BuildChildren(productItems, groupSequence, 0))
                    productNode.Children.Add(child);

                return productNode;
            })
            .ToList();

        // The tree is built first and only the swap into the bound StockTree runs on the
        // dispatcher, synchronously.
        Application.Current.Dispatcher.Invoke(() =>
        {
            StockTree.Clear();

            foreach (var node in rootNodes)
                StockTree.Add(node);

            OnPropertyChanged(nameof(StatusText));
        });
    }

    /// <summary>
    /// The nesting order is fixed as location, then lot, then HU, whatever order the toggles were
    /// set in. For example, lot and HU switched on gives product, then lot, then HU.
    /// </summary>
    private List<StockGroupingLevel> GetSelectedGroupingSequence()
    {
        var result = new List<StockGroupingLevel>();

        if (GroupByLocation) result.Add(StockGroupingLevel.Location);
        if (GroupByLot) result.Add(StockGroupingLevel.Lot);
        if (GroupByHu) result.Add(StockGroupingLevel.Hu);

        return result;
    }

    private List<StockLevelTreeNode> BuildChildren(
        List<StockLevel> source,
        IReadOnlyList<StockGroupingLevel> groupSequence,
        int depth)
    {
        // Recursion stops once every selected level is used; with no grouping, product nodes get
        // no children.
        if (depth >= groupSequence.Count)
            return [];

        var level = groupSequence[depth];
        // Groups with no value ("(Sem ...)") sort after named ones, because false orders before
        // true; ties are broken by label, ignoring case.
        var groupedChildren = GroupItems(source, level)
            .OrderBy(x => x.SortLast)
            .ThenBy(x => x.Label, StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        var result = new List<StockLevelTreeNode>();

        foreach (var group in groupedChildren)
        {
            var node = CreateGroupNode(level, group.Label, group.Items);

            foreach (var nested in BuildChildren(group.Items, groupSequence, depth + 1))
                node.Children.Add(nested);

            result.Add(node);
        }

        return result;
    }

    private static List<StockItemGroup> GroupItems(IEnumerable<StockLevel> source, StockGroupingLevel level)
    {
        return level switch
        {
            StockGroupingLevel.Location => source
                .GroupBy(x => x.Location?.Id)
                .Select(g =>
                {
                    // All rows in a group share the location Id, so the first row supplies the
                    // label; rows with no location form one group.
                    var label = g.First().Location?.Name;
                    return new StockItemGroup(
                        string.IsNullOrWhiteSpace(label) ? "(Sem local)" : label,
                        g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(label))
                    ;
                })
                .ToList(),

            StockGroupingLevel.Lot => source
                .GroupBy(x => x.Lot?.Code)
                .Select(g =>
                {
                    // Grouping is by the code string, so codes that differ only in case form
                    // separate groups.
                    var code = g.First().Lot?.Code;
                    return new StockItemGroup(
                        string.IsNullOrWhiteSpace(code) ? "(Sem lote)" : code,
                        g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(code));
                })
                .ToList(),

            StockGroupingLevel.Hu => source
                .GroupBy(x => x.HandlingUnit?.HandlingUnitIdentifier)
                .Select(g =>
                {
                    var hu = g.First().HandlingUnit?.HandlingUnitIdentifier;
                    return new StockItemGroup(
                        string.IsNullOrWhiteSpace(hu) ? "(Sem HU)" : hu,
                        g.ToList(),
                        SortLast: string.IsNullOrWhiteSpace(hu));
                })
                .ToList(),
            _ => new List<StockItemGroup>()
        };
    }

    private static StockLevelTreeNode CreateProductNode(string productName, List<StockLevel> items)
    {
        // Totals cover every row of the product, whatever grouping lies below it.
        return new StockLevelTreeNode
        {
            Kind = StockNodeKind.Product,
            ProductName = productName,
            UomName = ResolveUomName(items),
            ItemCount = items.Count,
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true
        };
    }

    private static StockLevelTreeNode CreateGroupNode(
        StockGroupingLevel level,
        string label,
        List<StockLevel> items)
    {
        var node = new StockLevelTreeNode
        {
            UomName = ResolveUomName(items),
            ItemCount = items.Count,
            Quantity = items.Sum(x => x.Quantity),
            Available = items.Sum(x => x.Available),
            IsExpanded = true
        };

        // Only the label field that matches the level is set; for any other level, Kind stays at
        // its default.
        switch (level)
        {
            case StockGroupingLevel.Location:
                node.Kind = StockNodeKind.Location;
                node.LocationName = label;
                break;

            case StockGroupingLevel.Lot:
                node.Kind = StockNodeKind.Lot;
                node.LotCode = label;
                break;

            case StockGroupingLevel.Hu:
                node.Kind = StockNodeKind.Hu;
                node.HuCode = label;
                break;
        }

        return node;
    }

    /// <summary>
    /// For example, "kg", "KG" and a missing unit give one distinct name, "kg"; "kg" with "un"
    /// gives "Múltiplas"; all missing gives an empty string.
    /// </summary>
    private static string ResolveUomName(IEnumerable<StockLevel> items)
    {
        var uomNames = items
            .Select(x => x.UOM?.Name)
            .Where(x => !string.IsNullOrWhiteSpace(x))
            .Distinct(StringComparer.CurrentCultureIgnoreCase)
            .ToList();

        if (uomNames.Count == 0) return string.Empty;
        if (uomNames.Count == 1) return uomNames[0]!;
        return "Múltiplas";
    }

    private Product? ShowProductSearchWindow()
    {
        // Modal dialog owned by the Window assigned to this view model, which may be null.
        var window = new ProductSearchWindow { Owner = this.Window };

        var dialogResult = window.ShowDialog();
        // Only an accepted dialog with a product counts as a selection.
        if (dialogResult == true && window.Result != null)
        {
            return window.Result;
        }

        return null;
    }

    private InventoryFilter BuildCurrentFilter()
    {
        // Unset filters are sent as null rather than as empty lists, and the lot code is trimmed;
        // printing uses the same filter so the listing matches the screen.
        return new InventoryFilter
        {
            LocationIds = SelectedLocation?.Id is Guid locationId
                ? [locationId]
                : null,
            ProductIds = SelectedProduct?.Id is Guid productId
                ? [productId]
                : null,
            LotCodeSearch = string.IsNullOrWhiteSpace(LotCode)
                ? null
                : LotCode.Trim()
        };
    }

    [RelayCommand]
    private async Task PrintListing()
    {
        var dialog = new StockListingPrintDialog();
        var r = await dialog.ShowDialogSafeAsync();
        // Stops if the dialog was cancelled or returned no PrintOptions.
        if (r is null || dialog.Result is not PrintOptions options)
            return;

        await _stockPrintingService.PrintStockListing(
            BuildCurrentFilter(),
            GroupByLocation,
            GroupByLot,
            GroupByHu,
            options.Printer,
            options.ReportFileId,
            options.NumCopies);
    }

    /// <summary>
    /// Grouping changes regroup the cached rows without querying the service again.
    /// </summary>
    partial void OnGroupByLocationChanged(bool value) => RebuildTree();

    partial void OnGroupByLotChanged(bool value) => RebuildTree();

    partial void OnGroupByHuChanged(bool value) => RebuildTree();

    partial void OnSelectedLocationChanged(Location? value) => QueueStockRefresh(false);

    partial void OnSelectedProductChanged(Product? value) => QueueStockRefresh(false);

    /// <summary>
    /// Lot-code edits are debounced, while location and product changes refresh at once.
    /// </summary>
    partial void OnLotCodeChanged(string value) => QueueStockRefresh(true);
}
