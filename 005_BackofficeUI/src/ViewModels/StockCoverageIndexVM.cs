/*
 * Backs a stock coverage screen: it holds filter selections, loads filter lists and coverage rows
 * from IStockCoverageService, and exposes the rows, summary counts and a status line for binding.
 * Every filter change handler queues a coverage reload; search text waits 300 ms first, the others
 * reload at once. Each new reload cancels the one before through a shared CancellationTokenSource,
 * and a version counter lets only the latest result reach Rows. The constructor applies the
 * options, fills the status list and starts filter loading, after which the first coverage load is
 * queued. Row actions are not carried out here but raised as events carrying the row or the
 * current query.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.Services.Contracts;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Filters;

namespace Backoffice.UI.ViewModels;

public partial class StockCoverageIndexVM : ObservableObject
{
    /// <summary>
    /// Delay before a search-text change is sent, so that fast typing produces one query instead of
    /// one per keystroke.
    /// </summary>
    private const int SearchDebounceMilliseconds = 300;
    /// <summary>
    /// Sentinel entry shown first in every option list; any value equal to it, in any case, or
    /// blank, is treated as no filter.
    /// </summary>
    private const string OptionAll = "Todos";

    private readonly IStockCoverageService _stockCoverageService;
    /// <summary>
    /// Supplies the initial filter values and is also the baseline that ClearFilters restores and
    /// HasActiveFilters compares against.
    /// </summary>
    private readonly StockCoverageIndexOptions _options;

    /// <summary>
    /// Source for the single refresh currently allowed to run; it is replaced, after the old one is
    /// cancelled, each time a refresh starts.
    /// </summary>
    private CancellationTokenSource? _pendingRefreshCts;
    /// <summary>
    /// While true, filter change handlers queue no reload, so a batch of property assignments can
    /// end in one refresh or none.
    /// </summary>
    private bool _suspendAutoRefresh;
    /// <summary>
    /// Raised once per coverage request; a request applies results and clears IsBusy only while its
    /// number is still the latest.
    /// </summary>
    private int _refreshVersion;

    /// <summary>
    /// Used as the owner of the modal product search dialog.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Also drives the Refresh command's CanExecute, so a manual refresh cannot start while a load
    /// is shown as busy.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    [NotifyCanExecuteChangedFor(nameof(RefreshCommand))]
    private bool _isBusy;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(StatusText))]
    private string _errorMessage = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string _searchText = string.Empty;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private StockCoverageWarehouseOption? _selectedWarehouse;

    /// <summary>
    /// Set through the product search dialog; changing it updates the display name and the enabling
    /// of the clear commands.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
    [NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private Product? _selectedProduct;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string _selectedCategory = OptionAll;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string _selectedSource = OptionAll;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private string _selectedStatus = OptionAll;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private bool _lowStockOnly = true;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasActiveFilters))]
    [NotifyCanExecuteChangedFor(nameof(ClearFiltersCommand))]
    private bool _includeDisabledPolicies;

    /// <summary>
    /// Every selection-based command is enabled only while a row is selected, so each is
    /// re-evaluated on change.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasSelectedRow))]
    [NotifyCanExecuteChangedFor(nameof(OpenSelectedProductCommand))]
    [NotifyCanExecuteChangedFor(nameof(ViewStockForSelectionCommand))]
    [NotifyCanExecuteChangedFor(nameof(ViewMovementsForSelectionCommand))]
    [NotifyCanExecuteChangedFor(nameof(ViewAffectedOrdersForSelectionCommand))]
    [NotifyCanExecuteChangedFor(nameof(CreateReplenishmentForSelectionCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditPolicyForSelectionCommand))]
    private StockCoverageRowVM? _selectedRow;

    /// <summary>
    /// These events only pass the chosen row on; the host is expected to open the matching screen.
    /// </summary>
    public event EventHandler<StockCoverageRowVM>? OpenProductRequested;
    public event EventHandler<StockCoverageRowVM>? ViewStockRequested;
    public event EventHandler<StockCoverageRowVM>? ViewMovementsRequested;
    public event EventHandler<StockCoverageRowVM>? ViewAffectedOrdersRequested;
    public event EventHandler<StockCoverageRowVM>? CreateReplenishmentRequested;
    public event EventHandler<StockCoverageRowVM>? EditPolicyRequested;
    public event EventHandler<StockCoverageQuery>? ExportListingRequested;

    public ObservableCollection<StockCoverageWarehouseOption> Warehouses { get; } = [];
    public ObservableCollection<string> CategoryOptions { get; } = [];
    public ObservableCollection<string> SourceOptions { get; } = [];
    public ObservableCollection<string> StatusOptions { get; } = [];
    public ObservableCollection<StockCoverageRowVM> Rows { get; } = [];

    public string SelectedProductDisplayName => SelectedProduct?.Name ?? string.Empty;
    public bool HasSelectedProduct => SelectedProduct is not null;
    public bool HasSelectedRow => SelectedRow is not null;

    /// <summary>
    /// The two toggles count as active when they differ from the configured defaults, not from
    /// fixed values: with LowStockOnly defaulting to true, unticking it is an active filter.
    /// </summary>
    public bool HasActiveFilters =>
        !string.IsNullOrWhiteSpace(SearchText) ||
        SelectedWarehouse is not null ||
        SelectedProduct is not null ||
        !IsAll(SelectedCategory) ||
        !IsAll(SelectedSource) ||
        !IsAll(SelectedStatus) ||
        LowStockOnly != _options.LowStockOnly ||
        IncludeDisabledPolicies != _options.IncludeDisabledPolicies;

    /// <summary>
    /// Priority is error, then busy, then empty, then the summary, so an error stays visible even
    /// after rows are cleared.
    /// </summary>
    public string StatusText
    {
        get
        {
            if (!string.IsNullOrWhiteSpace(ErrorMessage))
                return ErrorMessage;

            if (IsBusy)
                return "A carregar necessidades de reposição...";

            if (Rows.Count == 0)
                return "Sem resultados.";

            return $"{Rows.Count} produto(s)/armazém encontrados. {LowStockRowCount} abaixo do mínimo, {CriticalRowCount} crítico(s).";
        }
    }

    /// <summary>
    /// Computed on each read from Rows; they do not raise change events themselves, which is why
    /// NotifySummaryProperties exists.
    /// </summary>
    public int LowStockRowCount => Rows.Count(x => x.IsBelowMinimum);
    /// <summary>
    /// Matches the literal status text, which must match the text the rows carry and the entries in
    /// StatusOptions.
    /// </summary>
    public int CriticalRowCount => Rows.Count(x => x.Status == "Crítico");
    public int PendingReplenishmentRowCount => Rows.Count(x => x.Status == "Reposição pendente");
    public int AffectedOrdersCount => Rows.Sum(x => x.AffectedOrderCount);

    public StockCoverageIndexVM(
        IStockCoverageService stockCoverageService,
        StockCoverageIndexOptions? options = null)
    {
        _stockCoverageService = stockCoverageService;
        // _options is assigned before the property setters below, because their notifications
        // evaluate HasActiveFilters, which reads it.
        _options = options ?? StockCoverageIndexOptions.LowStockDashboard();

        LowStockOnly = _options.LowStockOnly;
        IncludeDisabledPolicies = _options.IncludeDisabledPolicies;
        SelectedCategory = NormalizeInitialOption(_options.Category);
        SelectedSource = NormalizeInitialOption(_options.Source);
        SelectedStatus = NormalizeInitialOption(_options.Status);

        // The status list is fixed here, unlike categories and sources, which come from the
        // service.
        InitializeStaticOptions();
        // Started without awaiting, so the constructor returns before any data is loaded.
        _ = InitializeAsync();
    }

    /// <summary>
    /// If loading the filter lists fails, the error is shown and no coverage load is queued at all.
    /// </summary>
    private async Task InitializeAsync()
    {
        try
        {
            await RefreshOptionsAsync(CancellationToken.None);
        }
        catch (Exception ex)
        {
            ErrorMessage = $"Erro ao carregar filtros: {ex.Message}";
            return;
        }

        QueueCoverageRefresh(false);
    }

    /// <summary>
    /// The command runs the full reload of options and rows; it is disabled while IsBusy is true.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRefresh))]
    private async Task Refresh() => await RefreshAllAsync();

    private bool CanRefresh() => !IsBusy;

    [RelayCommand(CanExecute = nameof(HasActiveFilters))]
    private async Task ClearFilters()
    {
        // Suspending first means the eight assignments below trigger no reloads of their own; a
        // single reload follows once all are reset.
        _suspendAutoRefresh = true;
        try
        {
            SearchText = string.Empty;
            SelectedWarehouse = null;
            SelectedProduct = null;
            SelectedCategory = OptionAll;
            SelectedSource = OptionAll;
            SelectedStatus = OptionAll;
            LowStockOnly = _options.LowStockOnly;
            IncludeDisabledPolicies = _options.IncludeDisabledPolicies;
        }
        finally
        {
            _suspendAutoRefresh = false;
        }

        QueueCoverageRefresh(false);
        // Only gives the async command method an awaited task; the reload itself runs
        // fire-and-forget.
        await Task.CompletedTask;
    }

    /// <summary>
    /// A cancelled dialog or one with no chosen product leaves the current selection untouched.
    /// </summary>
    [RelayCommand]
    private void ProductSearch()
    {
        var product = ShowProductSearchWindow();
        if (product is null)
            return;

        SelectedProduct = product;
    }

    [RelayCommand(CanExecute = nameof(HasSelectedProduct))]
    private void ProductClear() => SelectedProduct = null;

    /// <summary>
    /// The row-taking commands accept a row from the caller, while the ForSelection variants pass
    /// SelectedRow and are disabled when it is null.
    /// </summary>
    [RelayCommand]
    private void OpenProduct(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        OpenProductRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void OpenSelectedProduct() => OpenProduct(SelectedRow);

    [RelayCommand]
    private void ViewStock(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        ViewStockRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void ViewStockForSelection() => ViewStock(SelectedRow);

    [RelayCommand]
    private void ViewMovements(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        ViewMovementsRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void ViewMovementsForSelection() => ViewMovements(SelectedRow);

    [RelayCommand]
    private void ViewAffectedOrders(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        ViewAffectedOrdersRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void ViewAffectedOrdersForSelection() => ViewAffectedOrders(SelectedRow);

    [RelayCommand]
    private void CreateReplenishment(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        CreateReplenishmentRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void CreateReplenishmentForSelection() => CreateReplenishment(SelectedRow);

    [RelayCommand]
    private void EditPolicy(StockCoverageRowVM? row)
    {
        if (row is null)
            return;

        EditPolicyRequested?.Invoke(this, row);
    }

    [RelayCommand(CanExecute = nameof(HasSelectedRow))]
    private void EditPolicyForSelection() => EditPolicy(SelectedRow);

    /// <summary>
    /// Sends the same query a reload would use, so an export follows the filters on screen.
    /// </summary>
    [RelayCommand]
    private void ExportListing()
    {
        ExportListingRequested?.Invoke(this, BuildCurrentQuery());
    }

    /// <summary>
    /// Taking a new token cancels any pending debounced or running load before options and rows are
    /// reloaded in sequence. Cancellation is swallowed; other failures propagate to the command.
    /// </summary>
    private async Task RefreshAllAsync()
    {
        var token = CreateRefreshToken();

        try
        {
            await RefreshOptionsAsync(token);
            await RefreshCoverageAsync(debounce: false, token);
        }
        catch (OperationCanceledException)
        {
        }
    }

    /// <summary>
    /// Called both at start-up and by Refresh; list changes are marshalled onto the UI thread
    /// because bound collections are modified.
    /// </summary>
    private async Task RefreshOptionsAsync(CancellationToken cancellationToken)
    {
        var options = await _stockCoverageService.GetFilterOptionsAsync(cancellationToken);
        cancellationToken.ThrowIfCancellationRequested();

        await Application.Current.Dispatcher.InvokeAsync(() =>
        {
            // Saving and restoring the previous flag keeps an outer suspension intact; inside, a
            // selection change such as the warehouse preset queues no reload, since the callers
            // load coverage themselves.
            var previousSuspend = _suspendAutoRefresh;
            _suspendAutoRefresh = true;
            try
            {
                Warehouses.Clear();
                // Warehouses are sorted by name, ignoring case, in the current culture.
                foreach (var warehouse in options.Warehouses.OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase))
                    Warehouses.Add(warehouse);

                ReplaceOptions(CategoryOptions, options.Categories);
                ReplaceOptions(SourceOptions, options.Sources);

                // A preset category or source missing from the service list is appended, so the
                // selection still has a matching entry.
                EnsureSelectedOptionExists(CategoryOptions, SelectedCategory);
                EnsureSelectedOptionExists(SourceOptions, SelectedSource);

                // An unknown warehouse id yields null from FirstOrDefault, which leaves the
                // warehouse unfiltered.
                if (_options.WarehouseId is { } warehouseId)
                    SelectedWarehouse = Warehouses.FirstOrDefault(x => x.Id == warehouseId);
            }
            finally
            {
                _suspendAutoRefresh = previousSuspend;
            }
        });
    }

    private void InitializeStaticOptions()
    {
        StatusOptions.Clear();
        StatusOptions.Add(OptionAll);
        StatusOptions.Add("Crítico");
        StatusOptions.Add("Abaixo mínimo");
        StatusOptions.Add("Reposição pendente");
        StatusOptions.Add("Coberto");
        StatusOptions.Add("Política inativa");
    }

    /// <summary>
    /// Each queued reload replaces the previous one, so only the newest filter state is loaded.
    /// </summary>
    private void QueueCoverageRefresh(bool debounce)
    {
        if (_suspendAutoRefresh)
            return;

        var token = CreateRefreshToken();
        _ = RefreshCoverageAsync(debounce, token);
    }

    /// <summary>
    /// At most one token source is kept at a time; the earlier one is cancelled and disposed before
    /// the new one is stored.
    /// </summary>
    private CancellationToken CreateRefreshToken()
    {
        CancelPendingRefresh();
        _pendingRefreshCts = new CancellationTokenSource();
        return _pendingRefreshCts.Token;
    }

    private void CancelPendingRefresh()
    {
        if (_pendingRefreshCts is null)
            return;

        // Exceptions from Cancel, such as those thrown by registered callbacks, are ignored so
        // that disposal and reset still happen.
        try
        {
            _pendingRefreshCts.Cancel();
        }
        catch
        {
        }

        _pendingRefreshCts.Dispose();
        _pendingRefreshCts = null;
    }

    /// <summary>
    /// Flow: take a version number, optionally wait for the debounce, query, then publish rows on
    /// the UI thread only if no newer request started. Example: typing three letters quickly
    /// cancels the first two delays, and only the third call queries after 300 ms.
    /// </summary>
    private async Task RefreshCoverageAsync(bool debounce, CancellationToken cancellationToken)
    {
        var requestVersion = Interlocked.Increment(ref _refreshVersion);

        try
        {
            // Cancelling during the delay raises OperationCanceledException, which ends this call
            // silently below.
            if (debounce)
                await Task.Delay(SearchDebounceMilliseconds, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();
            IsBusy = true;
            ErrorMessage = string.Empty;

            var query = BuildCurrentQuery();
            var rows = await _stockCoverageService.GetStockCoverageAsync(query, cancellationToken);

            cancellationToken.ThrowIfCancellationRequested();
            // A newer request has started, so these results are dropped and IsBusy is left for
            // that request to clear.
            if (requestVersion != _refreshVersion)
                return;

            // Rows are ordered by SortOrder, then largest shortage first, then product and
            // warehouse names ignoring case.
            var orderedRows = rows
                .Select(x => new StockCoverageRowVM(x))
                .OrderBy(x => x.SortOrder)
                .ThenByDescending(x => x.ShortageQuantity)
                .ThenBy(x => x.ProductName, StringComparer.CurrentCultureIgnoreCase)
                .ThenBy(x => x.WarehouseName, StringComparer.CurrentCultureIgnoreCase)
                .ToList();

            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Rows.Clear();
                foreach (var row in orderedRows)
                    Rows.Add(row);

                // The first row is selected after every load, so the selection commands stay
                // usable; an empty result leaves it null.
                SelectedRow = Rows.FirstOrDefault();
                NotifySummaryProperties();
            });
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            // A stale request's failure is ignored so that it cannot clear rows loaded by a newer
            // one.
            if (requestVersion != _refreshVersion)
                return;

            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Rows.Clear();
                SelectedRow = null;
                NotifySummaryProperties();
            });

            ErrorMessage = $"Erro ao carregar necessidades de reposição: {ex.Message}";
        }
        finally
        {
            // A cancelled or superseded request leaves IsBusy as it is, because the request that
            // replaced it now owns the busy state.
            if (requestVersion == _refreshVersion && !cancellationToken.IsCancellationRequested)
            {
                IsBusy = false;
                OnPropertyChanged(nameof(StatusText));
            }
        }
    }

    /// <summary>
    /// Blank search text and any "all" option become null, meaning no filter; search text is
    /// trimmed before sending.
    /// </summary>
    private StockCoverageQuery BuildCurrentQuery()
    {
        return new StockCoverageQuery
        {
            SearchText = string.IsNullOrWhiteSpace(SearchText) ? null : SearchText.Trim(),
            WarehouseId = SelectedWarehouse?.Id,
            ProductId = SelectedProduct?.Id,
            Category = IsAll(SelectedCategory) ? null : SelectedCategory,
            Source = IsAll(SelectedSource) ? null : SelectedSource,
            Status = IsAll(SelectedStatus) ? null : SelectedStatus,
            LowStockOnly = LowStockOnly,
            IncludeDisabledPolicies = IncludeDisabledPolicies
        };
    }

    private Product? ShowProductSearchWindow()
    {
        // Opened modally; the call blocks until the dialog closes.
        var window = new ProductSearchWindow(null, null, null)
        {
            Owner = Window
        };

        var result = window.ShowDialog();
        // Only an accepted dialog with a result counts; any other outcome returns null.
        if (result == true && window.Result is not null)
            return window.Result;

        return null;
    }

    /// <summary>
    /// Announces the computed counts and the status text after Rows has changed.
    /// </summary>
    private void NotifySummaryProperties()
    {
        OnPropertyChanged(nameof(LowStockRowCount));
        OnPropertyChanged(nameof(CriticalRowCount));
        OnPropertyChanged(nameof(PendingReplenishmentRowCount));
        OnPropertyChanged(nameof(AffectedOrdersCount));
        OnPropertyChanged(nameof(StatusText));
    }

    /// <summary>
    /// Rebuilds the list with the "all" entry first, then non-blank values with case-insensitive
    /// duplicates removed and sorted. Example: "b", "A", "a", " " gives the "all" entry, "A", "b".
    /// </summary>
    private static void ReplaceOptions(ObservableCollection<string> target, IReadOnlyCollection<string> values)
    {
        target.Clear();
        target.Add(OptionAll);

        foreach (var value in values.Where(x => !string.IsNullOrWhiteSpace(x)).Distinct(StringComparer.CurrentCultureIgnoreCase).OrderBy(x => x, StringComparer.CurrentCultureIgnoreCase))
            target.Add(value);
    }

    /// <summary>
    /// Leaves the list unchanged when the selection is "all" or already present in any case.
    /// </summary>
    private static void EnsureSelectedOptionExists(ObservableCollection<string> target, string selected)
    {
        if (IsAll(selected))
            return;

        if (target.Any(x => x.Equals(selected, StringComparison.CurrentCultureIgnoreCase)))
            return;

        target.Add(selected);
    }

    /// <summary>
    /// Null, blank, or the sentinel in any letter case all mean no filter.
    /// </summary>
    private static bool IsAll(string? value) => string.IsNullOrWhiteSpace(value) || value.Equals(OptionAll, StringComparison.CurrentCultureIgnoreCase);
    /// <summary>
    /// Blank configured values fall back to the "all" entry, so the option lists always contain the
    /// initial selection.
    /// </summary>
    private static string NormalizeInitialOption(string? value) => string.IsNullOrWhiteSpace(value) ? OptionAll : value;

    /// <summary>
    /// Only search text is debounced; every other filter change reloads at once, and all are
    /// skipped while reloads are suspended.
    /// </summary>
    partial void OnSearchTextChanged(string value) => QueueCoverageRefresh(debounce: true);
    partial void OnSelectedWarehouseChanged(StockCoverageWarehouseOption? value) => QueueCoverageRefresh(debounce: false);
    partial void OnSelectedProductChanged(Product? value) => QueueCoverageRefresh(debounce: false);
    partial void OnSelectedCategoryChanged(string value) => QueueCoverageRefresh(debounce: false);
    partial void OnSelectedSourceChanged(string value) => QueueCoverageRefresh(debounce: false);
    partial void OnSelectedStatusChanged(string value) => QueueCoverageRefresh(debounce: false);
    partial void OnLowStockOnlyChanged(bool value) => QueueCoverageRefresh(debounce: false);
    partial void OnIncludeDisabledPoliciesChanged(bool value) => QueueCoverageRefresh(debounce: false);
}
