/*
 * Drives a lot-traceability screen. A search code, a trace direction and an optional product
 * filter feed a debounced refresh, and that refresh does three things: it resolves the starting
 * lots (by trade-lot code first, then by lot code), builds a tree of TraceabilityLot nodes from
 * stock-movement history, and sums an LP mass balance for the summaries. Changes to SearchCode,
 * TraceDirection and SelectedProductOption all funnel through RefreshLotsDebouncedAsync into
 * RefreshLotsCoreAsync, as do the constructor and the Refresh command. Each run cancels the
 * previous run's token and captures a sequence number, so only the newest run controls IsBusy.
 * Per-run dictionaries cache service queries and are shared by the resolve, tree-building and
 * mass-balance steps. Collections and notifications are touched through IUIThreadHelper, because
 * the pipeline resumes off the UI thread after ConfigureAwait(false).
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Ui.Interfaces;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class TraceabilityVM : ObservableObject, IDisposable
{
    #region Fields

    /// <summary>
    /// Trade-lot lookups go through _lotService; all stock-history queries go through
    /// _inventoryService.
    /// </summary>
    private readonly IInventoryService _inventoryService;
    private readonly ILotService _lotService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Guards the swap of _refreshCts between overlapping refreshes and Dispose, so each source is
    /// cancelled and disposed before it is replaced or dropped.
    /// </summary>
    private readonly object _refreshCtsLock = new();
    private CancellationTokenSource? _refreshCts;

    /// <summary>
    /// Built in the constructor around RefreshLotsCoreAsync. Triggers arriving within 200 ms of
    /// each other collapse into a single trailing run.
    /// </summary>
    private readonly ThrottleDebounce.RateLimitedFunc<Task> _refreshLotsDebounced;

    /// <summary>
    /// Incremented atomically at the start of every refresh. A run only sets or clears IsBusy while
    /// its captured number still equals this field, so the finally of a superseded run cannot clear
    /// the busy state of a newer one.
    /// </summary>
    private int _refreshSeq;

    // Diag
    private int _lastRootCount;
    /// <summary>
    /// Written after each successful build and zeroed by ResetUiStateAsync.
    /// </summary>
    private int _lastNodeCount;
    /// <summary>
    /// Kind of the last resolved start, mapped to a label by ScopeSummary. A reset returns it to
    /// Unknown, which shows as "-".
    /// </summary>
    private TraceStartKind _lastStartKind = TraceStartKind.Unknown;

    // Mass balance LP
    private decimal _mbLpInputs;
    /// <summary>
    /// Totals from ComputeLpMassBalanceAsync. Both at exactly zero is read by MassBalanceSummary as
    /// "no balance".
    /// </summary>
    private decimal _mbLpOutputs;

    // Row -> TraceabilityLot extractor cache
    private static readonly ConcurrentDictionary<Type, Func<object, TraceabilityLot?>> _rowExtractors = new();

    #endregion Fields

    #region Properties

    /// <summary>
    /// Used as the owner of the trade-lot search dialog and closed by the Close command; when null,
    /// the dialog has no owner and Close does nothing.
    /// </summary>
    public Window? Window { get; set; }

    /// <summary>
    /// Root nodes of the current tree, replaced as a whole on each refresh. Each change re-raises
    /// the summary and empty-state notifications through Items_CollectionChanged.
    /// </summary>
    public ObservableCollection<TraceabilityLot> Items { get; } = new();
    public ObservableCollection<ProductOption> ProductOptions { get; } = new();

    // Pesquisa
    [ObservableProperty]
    private string searchCode = string.Empty;

    // Direção
    [ObservableProperty]
    private TraceDirection traceDirection = TraceDirection.Backward;

    // Seleção
    [ObservableProperty]
    private object? selectedRow;

    /// <summary>
    /// Set from SelectedRow by OnSelectedRowChanged and read by CopySelectedReference.
    /// </summary>
    [ObservableProperty]
    private TraceabilityLot? selectedLot;

    // Estado
    [ObservableProperty]
    private bool isBusy;

    /// <summary>
    /// Its change notification is raised by OnIsBusyChanged, because it has no backing field of its
    /// own.
    /// </summary>
    public bool IsNotBusy => !IsBusy;

    /// <summary>
    /// True only when a non-blank code produced no roots and no refresh is running, so a blank code
    /// never shows the empty state.
    /// </summary>
    public bool ShowEmptyState => !IsBusy && Items.Count == 0 && !string.IsNullOrWhiteSpace(SearchCode);

    // Produto
    [ObservableProperty]
    private ProductOption? selectedProductOption;

    /// <summary>
    /// Becomes true only when the start spans more than one distinct product, which is the only
    /// case where the filter can change the result.
    /// </summary>
    [ObservableProperty]
    private bool canSelectProduct;

    public bool IsBackward
    {
        get => TraceDirection == TraceDirection.Backward;
        set
        {
            // Only a true assignment acts; false is ignored, so two bound radio buttons cannot
            // clear the direction between them.
            if (value && TraceDirection != TraceDirection.Backward)
                TraceDirection = TraceDirection.Backward;
        }
    }

    public bool IsForward
    {
        get => TraceDirection == TraceDirection.Forward;
        set
        {
            // Same rule as IsBackward: only a true assignment switches the direction.
            if (value && TraceDirection != TraceDirection.Forward)
                TraceDirection = TraceDirection.Forward;
        }
    }

    public string ScopeSummary
    {
        get
        {
            var dir = TraceDirection == TraceDirection.Backward ? "Para trás" : "Para frente";
            var code = string.IsNullOrWhiteSpace(SearchCode) ? "-" : SearchCode.Trim();

            var prod = SelectedProductOption?.Id == null
                ? "Todos"
                : (SelectedProductOption?.Name ?? "Todos");

            var kind = _lastStartKind switch
            {
                TraceStartKind.TradeLot => "Lote comercial",
                TraceStartKind.LotCode => "Lote",
                _ => "-"
            };

            return $"Direção: {dir} · Código: {code} ({kind}) · Produto: {prod}";
        }
    }

    public string MassBalanceSummary
    {
        get
        {
            // Both totals at zero means no LP document was found in the tree, or the state was
            // reset.
            if (_mbLpInputs == 0m && _mbLpOutputs == 0m)
                return "Mass balance (LP): -";

            // Delta is outputs minus inputs. Inputs of 100 and outputs of 95 give -5, which
            // FormatQty renders in parentheses.
            var delta = _mbLpOutputs - _mbLpInputs;
            return $"Mass balance (LP): Entradas {FormatQty(_mbLpInputs)} · Saídas {FormatQty(_mbLpOutputs)} · Δ {FormatQty(delta)}";
        }
    }

    #endregion Properties

    #region Constructors

    public TraceabilityVM(IInventoryService inventoryService, ILotService lotService, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper)
    {
        _inventoryService = inventoryService;
        _lotService = lotService;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Unsubscribed in Dispose.
        Items.CollectionChanged += Items_CollectionChanged;

        // Trailing-only debounce: the core refresh runs once, 200 ms after the last trigger, and
        // never on the leading edge.
        _refreshLotsDebounced = ThrottleDebounce.Debouncer.Debounce(
            RefreshLotsCoreAsync,
            TimeSpan.FromMilliseconds(200),
            leading: false,
            trailing: true);

        _ = RefreshLotsDebouncedAsync();
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Three format sections: positive values, negative values in parentheses, and zero as "0".
    /// </summary>
    private static string FormatQty(decimal v) => v.ToString("#.#0;(#.#0);0");

    private void Items_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(ScopeSummary));
        OnPropertyChanged(nameof(MassBalanceSummary));
        OnPropertyChanged(nameof(ShowEmptyState));
    }

    partial void OnSearchCodeChanged(string oldValue, string newValue)
    {
        OnPropertyChanged(nameof(ScopeSummary));
        OnPropertyChanged(nameof(ShowEmptyState));
        // Fires on every change of the code, such as each typed character; the debouncer turns a
        // burst into one refresh.
        _ = RefreshLotsDebouncedAsync();
    }

    partial void OnTraceDirectionChanged(TraceDirection oldValue, TraceDirection newValue)
    {
        OnPropertyChanged(nameof(IsBackward));
        OnPropertyChanged(nameof(IsForward));
        OnPropertyChanged(nameof(ScopeSummary));
        // The direction is read only at the tree-building step, so a change during an earlier
        // await is still used by the running refresh, and it also queues a fresh one.
        _ = RefreshLotsDebouncedAsync();
    }

    partial void OnSelectedRowChanged(object? oldValue, object? newValue)
    {
        // Rows coming from the view may be wrapper objects rather than lots, so they go through
        // the extractor.
        SelectedLot = ExtractTraceabilityLot(newValue);
    }

    partial void OnIsBusyChanged(bool oldValue, bool newValue)
    {
        OnPropertyChanged(nameof(IsNotBusy));
        OnPropertyChanged(nameof(ShowEmptyState));
    }

    partial void OnSelectedProductOptionChanged(ProductOption? oldValue, ProductOption? newValue)
    {
        // The pipeline sets this flag while it rebuilds ProductOptions, so that programmatic
        // selection does not queue yet another refresh.
        if (_suppressProductChanged)
            return;

        OnPropertyChanged(nameof(ScopeSummary));
        _ = RefreshLotsDebouncedAsync();
    }

    /// <summary>
    /// Returns the row itself when it is a TraceabilityLot. Otherwise it returns the row's public
    /// "DataItem" property value when that value is a TraceabilityLot, and null in every other
    /// case.
    /// </summary>
    private static TraceabilityLot? ExtractTraceabilityLot(object? row)
    {
        if (row is null)
            return null;

        if (row is TraceabilityLot lot)
            return lot;

        // Cache por tipo para evitar GetProperty a cada clique
        var type = row.GetType();
        // The delegate is cached per row type. Under contention GetOrAdd may run the factory more
        // than once, but the delegates it builds are equivalent.
        var extractor = _rowExtractors.GetOrAdd(type, static t =>
        {
            var prop = t.GetProperty("DataItem");
            // Types without a DataItem property cache a delegate that always returns null.
            if (prop is null)
                return _ => null;

            // Uma única vez por tipo
            return obj => prop.GetValue(obj) as TraceabilityLot;
        });

        return extractor(row);
    }

    private Task RefreshLotsDebouncedAsync()
    {
        // When the debouncer hands back null, a completed task is returned so callers can always
        // await the result.
        return _refreshLotsDebounced() ?? Task.CompletedTask;
    }

    [RelayCommand]
    private Task Refresh() => RefreshLotsDebouncedAsync();

    [RelayCommand]
    private void CodeClear()
    {
        SearchCode = string.Empty;
    }

    [RelayCommand]
    private void CodeSearch()
    {
        // Opens the trade-lot search dialog modally. A false dialog result, or no Result, leaves
        // SearchCode unchanged.
        var win = new TradeLotSearchWindow
        {
            Owner = Window
        };

        var ok = win.ShowDialog();
        if (ok == false || win.Result is null)
            return;

        // Assigning the code goes through OnSearchCodeChanged and so queues a debounced refresh.
        SearchCode = win.Result.Code;
    }

    [RelayCommand]
    private void CopySelectedReference()
    {
        // Only a non-blank LotCode is put on the clipboard.
        var txt = SelectedLot?.LotCode;
        if (!string.IsNullOrWhiteSpace(txt))
            System.Windows.Clipboard.SetText(txt);
    }

    [RelayCommand]
    private void Close()
    {
        Window?.Close();
    }

    #region Genealogia - Pipeline

    /// <summary>
    /// Runs one refresh in order: resolve the start, rebuild the product options, apply the product
    /// filter, build the tree in the chosen direction, compute the mass balance, then publish the
    /// results. It checks cancellation between awaited steps and returns silently when cancelled.
    /// </summary>
    private async Task RefreshLotsCoreAsync()
    {
        // After Dispose no new refresh does any work.
        if (_disposed)
            return;

        var seq = Interlocked.Increment(ref _refreshSeq);

        CancellationToken ct;
        lock (_refreshCtsLock)
        {
            // Cancelling the previous run's token makes that run stop at its next cancellation
            // check. The new source then becomes the current one.
            _refreshCts?.Cancel();
            _refreshCts?.Dispose();
            _refreshCts = new CancellationTokenSource();
            ct = _refreshCts.Token;
        }

        try
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                // Only the newest run turns busy on; an older run that reaches this point late
                // does nothing.
                if (seq == _refreshSeq)
                    IsBusy = true;
            });

            var code = (SearchCode ?? string.Empty).Trim();
            // A blank or whitespace code resets the tree, the balance and the product list.
            if (string.IsNullOrWhiteSpace(code))
            {
                await ResetUiStateAsync(clearProducts: true);
                return;
            }

            // These caches live for a single refresh and are passed down every recursion, so a lot
            // or document reached through several branches costs one query.
            var historyCache = new Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>>();
            var docMovCache = new Dictionary<Guid, List<StockMovement>>();
            var docMovByOutputLotCache = new Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>>();

            // 1) Resolve start
            var start = await ResolveStartAsync(code, historyCache, ct).ConfigureAwait(false);
            // Early returns still pass through the finally block, which clears IsBusy when this
            // run is the newest.
            if (ct.IsCancellationRequested)
                return;

            // Reached when no lot carries the code as a trade lot and no stock history exists for
            // it as a lot code.
            if (start is null || start.Lots.Count == 0)
            {
                await ResetUiStateAsync(clearProducts: true);
                return;
            }

            // Written off the UI thread; ScopeSummary picks it up at the next notification.
            _lastStartKind = start.Kind;

            // 2) Products UI
            var products = start.Lots
                .Select(l => l.Product)
                .Where(p => p is not null)
                .DistinctBy(p => p!.Id)
                .Select(p => p!)
                .ToList();

            // Runs on the UI thread with suppression on, so rebuilding and reselecting the options
            // does not trigger a refresh from inside a refresh.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                _suppressProductChanged = true;
                try
                {
                    var prevId = SelectedProductOption?.Id;

                    ProductOptions.Clear();
                    ProductOptions.Add(new ProductOption(null, "Todos", null));

                    foreach (var p in products)
                        ProductOptions.Add(new ProductOption(p.Id, p.Name, p));

                    // One product or none leaves the chooser disabled.
                    CanSelectProduct = products.Count > 1;

                    SelectedProductOption =
                        (prevId is not null
                            ? ProductOptions.FirstOrDefault(o => o.Id == prevId)
                            : null)
                        ?? ProductOptions.FirstOrDefault(o => o.Id == null)
                        ?? ProductOptions.First();
                }
                finally
                {
                    _suppressProductChanged = false;
                }
            });

            if (ct.IsCancellationRequested)
                return;

            // 3) Filtro produto (se aplicado, filtra starts)
            var selectedProdId = SelectedProductOption?.Id;
            // Replaces start.Lots, which is why StartResolution.Lots has a setter. If nothing
            // matches, a trade-lot start yields a group root with no children and a lot-code start
            // yields no roots.
            if (selectedProdId is not null)
                start.Lots = start.Lots.Where(l => l.ProductId == selectedProdId).ToList();

            // 4) Build árvore
            List<TraceabilityLot> roots;
            // The direction is read here rather than captured at the start of the run.
            if (TraceDirection == TraceDirection.Backward)
            {
                roots = await BuildBackwardGenealogyAsync(
                    start,
                    historyCache,
                    docMovCache,
                    docMovByOutputLotCache,
                    ct).ConfigureAwait(false);
            }
            else
            {
                roots = await BuildForwardGenealogyAsync(
                    start,
                    historyCache,
                    docMovCache,
                    docMovByOutputLotCache,
                    ct).ConfigureAwait(false);
            }
            if (ct.IsCancellationRequested)
                return;

            // 5) LP mass balance
            var lpBalance = await ComputeLpMassBalanceAsync(roots, docMovCache, ct).ConfigureAwait(false);
            if (ct.IsCancellationRequested)
                return;

            // 6) Diag + update UI
            var rootCount = roots.Count;
            // Counted before switching to the UI thread, so the UI callback only assigns values.
            var nodeCount = CountNodes(roots);

            // Swaps the roots and the balance in one UI-thread callback and then raises both
            // summaries.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                Items.Clear();
                foreach (var r in roots)
                    Items.Add(r);

                _lastRootCount = rootCount;
                _lastNodeCount = nodeCount;

                _mbLpInputs = lpBalance.Inputs;
                _mbLpOutputs = lpBalance.Outputs;

                OnPropertyChanged(nameof(ScopeSummary));
                OnPropertyChanged(nameof(MassBalanceSummary));
            });
        }
        catch (OperationCanceledException)
        {
            // ignore
        }
        catch (Exception ex)
        {
            // Any failure other than cancellation is shown as an error dialog carrying the
            // exception message; cancellation is ignored.
            _messageDialogService.ShowError("Erro ao atualizar", ex.Message);
        }
        finally
        {
            // Runs on every exit path. ShowEmptyState is re-raised even by superseded runs, but
            // only the newest run clears IsBusy.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                if (seq == _refreshSeq)
                    IsBusy = false;

                OnPropertyChanged(nameof(ShowEmptyState));
            });
        }
    }

    private async Task ResetUiStateAsync(bool clearProducts)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Items.Clear();
            SelectedLot = null;

            _lastRootCount = 0;
            _lastNodeCount = 0;
            _lastStartKind = TraceStartKind.Unknown;

            _mbLpInputs = 0m;
            _mbLpOutputs = 0m;

            if (clearProducts)
            {
                _suppressProductChanged = true;
                try
                {
                    ProductOptions.Clear();
                    ProductOptions.Add(new ProductOption(null, "Todos", null));
                    SelectedProductOption = ProductOptions.FirstOrDefault();
                    CanSelectProduct = false;
                }
                finally
                {
                    _suppressProductChanged = false;
                }
            }

            OnPropertyChanged(nameof(ScopeSummary));
            OnPropertyChanged(nameof(MassBalanceSummary));
            OnPropertyChanged(nameof(ShowEmptyState));
        });
    }

    /// <summary>
    /// Unknown is the state after a reset or before any start has resolved.
    /// </summary>
    private enum TraceStartKind
    {
        Unknown = 0,
        TradeLot = 1,
        LotCode = 2
    }

    /// <summary>
    /// Kind records whether the code matched as a trade lot or as a lot code. Lots holds one entry
    /// per starting lot and product.
    /// </summary>
    private sealed record StartResolution
    {
        public StartResolution(TraceStartKind kind, List<StartLot> lots)
        {
            Kind = kind;
            Lots = lots;
        }

        public TraceStartKind Kind { get; set; }
        public List<StartLot> Lots { get; set; } = new();
    }

    /// <summary>
    /// One starting point per (LotCode, ProductId). Product and Lot may be null when the source
    /// rows lack them.
    /// </summary>
    private sealed record StartLot(string LotCode, Guid? ProductId, Product? Product, Lot? Lot);

    /// <summary>
    /// Public because the view binds to it. A null Id means no product filter.
    /// </summary>
    public sealed record ProductOption(Guid? Id, string Name, Product? Product);

    /// <summary>
    /// The trade-lot lookup wins: the lot-code path runs only when no lot carries the code as its
    /// trade lot, and null is returned when both come up empty.
    /// </summary>
    private async Task<StartResolution?> ResolveStartAsync(
        string code,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        CancellationToken ct)
    {
        var normalized = (code ?? string.Empty).Trim();

        var lotsByTradeLot = await GetLotsByTradeLotAsync(normalized, ct).ConfigureAwait(false);
        if (lotsByTradeLot.Count > 0)
        {
            // Lots with blank codes are dropped, and duplicates of (code, product) collapse into
            // one start.
            var start = lotsByTradeLot
                .Where(l => !string.IsNullOrWhiteSpace(l.Code))
                .Select(l => new StartLot(l.Code, l.ProductId, l.Product, l))
                .DistinctBy(x => (x.LotCode, x.ProductId))
                .ToList();

            return new StartResolution(TraceStartKind.TradeLot, start);
        }

        var startByLotCode = await ResolveLotCodeAsync(normalized, historyCache, ct).ConfigureAwait(false);
        if (startByLotCode.Count > 0)
            return new StartResolution(TraceStartKind.LotCode, startByLotCode);

        return null;
    }

    private async Task<List<Lot>> GetLotsByTradeLotAsync(string tradeLotCode, CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        var filter = new LotFilter
        {
            LotTypeIds = null,
            TradeLotCode = tradeLotCode
        };

        // Product is included so start lots can feed the product options with names.
        var result = await _lotService.GetAllAsync(
                search: null,
                filter: filter,
                includes: new[] { "TradeLot", "Product" })
            .ConfigureAwait(false);

        // A null service result is treated as no lots.
        return result ?? new List<Lot>();
    }

    private async Task<List<StartLot>> ResolveLotCodeAsync(
        string lotCode,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        // Reaproveita a mesma fonte que o historico usa (IncludeVirtual true)
        var filter = new InventoryFilter
        {
            LotCode = lotCode,
            IncludeVirtual = true
        };

        // This query is not given the token; cancellation is only checked before it.
        var rows = await _inventoryService.GetStockHistoryAsync(filter).ConfigureAwait(false);
        rows ??= new List<StockMovement>();

        // Seeded under a null product key, and TryAdd keeps any entry already there. Later lookups
        // with a specific product id use their own key and query again.
        historyCache.TryAdd((lotCode, null), rows);

        // Agrupa por (LotCode, ProductId) para detetar múltiplos produtos com o mesmo lote
        var groups = rows
            .Where(m => m.Lot is not null && !string.IsNullOrWhiteSpace(m.Lot.Code))
            .GroupBy(m => (LotCode: m.Lot!.Code, ProductId: (Guid?)m.ProductId))
            .ToList();

        // No history row with a lot code means the code resolves to nothing.
        if (groups.Count == 0)
            return new List<StartLot>();

        // Converte grupos em StartLot(s)
        // (se existir MAIS do que 1 grupo, a UI mostra ComboBox para escolher produto)
        var result = groups
            .Select(g =>
            {
                // Pega 1 movimento "representativo" para nome do produto quando existir
                var rep = g.First();
                // Product and Lot come from the first movement of each group, used as a
                // representative.
                return new StartLot(
                    LotCode: g.Key.LotCode,
                    ProductId: g.Key.ProductId,
                    Product: rep.Product,
                    Lot: rep.Lot);
            })
            .DistinctBy(x => (x.LotCode, x.ProductId))
            .ToList();

        return result;
    }

    /// <summary>
    /// A cache hit returns before the cancellation check. A miss queries the lot's history,
    /// narrowed to the product when one is given, and stores it under (lotCode, productId).
    /// </summary>
    private async Task<List<StockMovement>> GetHistoryCachedAsync(
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> cache,
        string lotCode,
        Guid? productId,
        CancellationToken ct)
    {
        var key = (lotCode, productId);
        if (cache.TryGetValue(key, out var hit))
            return hit;

        ct.ThrowIfCancellationRequested();

        var filter = new InventoryFilter
        {
            LotCode = lotCode,
            IncludeVirtual = true
        };

        if (productId is not null)
            filter.ProductIds = new[] { productId.Value }.ToList();

        var rows2 = await _inventoryService.GetStockHistoryAsync(filter).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[key] = rows2;
        return rows2;
    }

    /// <summary>
    /// Caches every movement of a document, virtual ones included, keyed by document id. The
    /// mass-balance step reuses this same cache.
    /// </summary>
    private async Task<List<StockMovement>> GetDocMovsCachedAsync(
        Dictionary<Guid, List<StockMovement>> cache,
        Guid docId,
        CancellationToken ct)
    {
        if (cache.TryGetValue(docId, out var hit))
            return hit;

        ct.ThrowIfCancellationRequested();

        var filter = new InventoryFilter
        {
            DocumentId = docId,
            IncludeVirtual = true
            // SEM OutputLotId para pegar todos os movs do doc (inclui drops virtuais)
        };

        var rows = await _inventoryService.GetStockHistoryAsync(filter).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[docId] = rows;
        return rows;
    }

    /// <summary>
    /// Same as GetDocMovsCachedAsync but narrowed to one output lot, and cached under (document,
    /// output lot).
    /// </summary>
    private async Task<List<StockMovement>> GetDocMovsForOutputLotCachedAsync(
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> cache,
        Guid docId,
        Guid outputLotId,
        CancellationToken ct)
    {
        var key = (docId, outputLotId);
        if (cache.TryGetValue(key, out var hit))
            return hit;

        ct.ThrowIfCancellationRequested();

        var filter = new InventoryFilter
        {
            DocumentId = docId,
            IncludeVirtual = true,
            OutputLotId = outputLotId
        };

        var rows = await _inventoryService.GetStockHistoryAsync(filter).ConfigureAwait(false) ?? new List<StockMovement>();
        cache[key] = rows;
        return rows;
    }

    #endregion Genealogia - Pipeline

    #region Genealogia - Classificação / Regras

    /// <summary>
    /// A null document never matches any of the three types.
    /// </summary>
    private static bool IsLp(Document? d) => d?.DocumentTypeId == DocumentType.LPId;
    private static bool IsRm(Document? d) => d?.DocumentTypeId == DocumentType.RMId;
    private static bool IsEx(Document? d) => d?.DocumentTypeId == DocumentType.EXId;

    /// <summary>
    /// Regra "criador": documento LP ou RM.
    /// </summary>
    private static bool IsIdentityCreatorDoc(Document? d) => IsLp(d) || IsRm(d);

    /// <summary>
    /// Criador de identidade (reduce/create):
    /// - entrada (Direction == 0)
    /// - loc destino real (Virtual==0)
    /// - doc LP/RM
    /// </summary>
    private static bool IsCreatorMovement(StockMovement m)
        => m.Direction == StockMovementDirection.Entrance
           && m.ToLocation is not null
           && !m.ToLocation.IsVirtual
           && IsIdentityCreatorDoc(m.Document);

    /// <summary>
    /// No LP, componentes entram em virtual (ex.: _PRODUCTION...).
    /// Aqui não distinguimos usedInBatch; é trace/impacto.
    /// </summary>
    private static bool IsLpInputToVirtual(StockMovement m)
        => IsLp(m.Document)
           && m.Direction == StockMovementDirection.Entrance
           && m.ToLocation is not null
           && m.ToLocation.IsVirtual;

    /// <summary>
    /// No LP, output real: toloc real (Virtual==0).
    /// OBS: se output for CREATE (toloc virtual), isto não apanha.
    /// </summary>
    private static bool IsLpOutputToReal(StockMovement m)
        => IsLp(m.Document)
           && m.Direction == StockMovementDirection.Entrance
           && m.ToLocation is not null
           && !m.ToLocation.IsVirtual;

    /// <summary>
    /// Label for a creator node. Types other than LP, RM and EX show their type id, and a null
    /// document shows "-".
    /// </summary>
    private static string KindForDoc(Document? d)
    {
        if (IsLp(d)) return "Produção";
        if (IsRm(d)) return "Recebimento";
        if (IsEx(d)) return "Expedição";
        // fallback: não é crítico
        return d?.DocumentTypeId.ToString() ?? "-";
    }

    #endregion Genealogia - Classificação / Regras

    #region Genealogia - Para trás (Backward)

    /// <summary>
    /// Builds the backward tree: one "Lote" root per start lot, grouped under a "TradeLot" node
    /// when the start came from a trade-lot code. Each lot is expanded toward the documents that
    /// created it.
    /// </summary>
    private async Task<List<TraceabilityLot>> BuildBackwardGenealogyAsync(
        StartResolution start,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct)
    {
        var roots = new List<TraceabilityLot>();

        // Para TradeLot, criamos um "root de agrupamento" e colocamos cada lote como filho
        TraceabilityLot? groupRoot = null;

        // The group node is named after the trimmed search code, and each start lot becomes one of
        // its children.
        if (start.Kind == TraceStartKind.TradeLot)
        {
            groupRoot = new TraceabilityLot
            {
                Name = SearchCode.Trim() ?? "",
                Kind = "TradeLot"
            };

            roots.Add(groupRoot);
        }

        // Shared across all start lots, so a lot reached from two starts is expanded once; the
        // later occurrence stays a node without children.
        var visited = new HashSet<string>();

        foreach (var s in start.Lots)
        {
            ct.ThrowIfCancellationRequested();

            var lotRoot = new TraceabilityLot
            {
                Name = s.LotCode,
                Kind = "Lote",
                Product = s.Product,
                Lot = s.Lot
            };

            await Backward_LotToCreatorsAsync(
                lotRoot,
                lotCode: s.LotCode,
                productId: s.ProductId,
                cutoff: null,
                historyCache,
                docMovCache,
                docMovByOutputLotCache,
                ct,
                visited).ConfigureAwait(false);

            if (groupRoot is not null)
                groupRoot.Children.Add(lotRoot);
            else
                roots.Add(lotRoot);
        }

        return roots;
    }

    /// <summary>
    /// Adds one node per creator document and batch of the lot, newest first. For LP creators whose
    /// output lot is a finished product or industry egg, it recurses into the components consumed
    /// by that production, and then into their own creators.
    /// </summary>
    private async Task Backward_LotToCreatorsAsync(
        TraceabilityLot parent,
        string lotCode,
        Guid? productId,
        DateTime? cutoff,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        // Visited key: produto de um lote importa
        var visitedKey = $"B:LOT:{lotCode}:{productId}:{cutoff?.ToString("O") ?? "-"}";
        // The key includes the cutoff, so the same lot reached with a different cutoff date is
        // expanded again, while a repeat with the same cutoff stops here, which ends cycles.
        if (!visited.Add(visitedKey))
            return;

        var history = await GetHistoryCachedAsync(historyCache, lotCode, productId, ct).ConfigureAwait(false);

        // Keeps creator movements at or before the cutoff, groups them by document and production
        // batch, and orders the groups by their latest date, newest first.
        var creators = history
            .Where(IsCreatorMovement)
            .Where(m => cutoff is null || m.Date <= cutoff.Value)
            .GroupBy(m => (DocId: m.Document!.Id!.Value, BatchId: m.ProductionBatch?.Id))
            .OrderByDescending(g => g.Max(x => x.Date))
            .ToList();

        foreach (var g in creators)
        {
            ct.ThrowIfCancellationRequested();

            // The first movement supplies display data. Quantity sums absolute values, so
            // movements of 10 and -4 show 14.
            var sample = g.First();
            var doc = sample.Document!;

            var creatorNode = new TraceabilityLot
            {
                Name = doc.Barcode,
                Kind = KindForDoc(doc),
                Document = doc,
                Product = sample.Product,
                Lot = sample.Lot,
                Supplier = sample.Supplier,
                Customer = sample.Customer,

                Date = g.Max(x => x.Date),
                Quantity = g.Sum(x => Math.Abs(x.Quantity)),
                UOM = sample.UOM,

                MovementDirection = StockMovementDirection.Entrance,
            };

            parent.Children.Add(creatorNode);

            // Se o doc criador é LP, desce aos componentes do lote output,
            // sem usar a mecânica antiga de "ingredient/reason".
            if (IsLp(doc) && doc.Id is not null)
            {
                var lpDocId = doc.Id.Value;

                // Só subimos se o outputLot for realmente de produto final ou ovo

                var outputLot = sample.Lot ?? parent.Lot;
                // A null output lot also fails this test, so it stays a leaf just like lots of
                // other types.
                if (outputLot?.LotTypeId != LotType.FinishedProductId && outputLot?.LotTypeId != LotType.IndustryEggId)
                    continue;

                if (outputLot?.Id is not null)
                    await Backward_LpToComponentsAsync(
                        lpDocNode: creatorNode,
                        docId: lpDocId,
                        batchId: g.Key.BatchId,
                        outputLotId: outputLot.Id,
                        historyCache,
                        docMovCache,
                        docMovByOutputLotCache,
                        ct,
                        visited).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Adds one "Componente" node per product and lot code that the LP document put into a virtual
    /// location. It then traces each component lot's own creators, cut off at the component's
    /// latest consumption date.
    /// </summary>
    private async Task Backward_LpToComponentsAsync(
        TraceabilityLot lpDocNode,
        Guid docId,
        Guid? batchId,
        Guid? outputLotId,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        // Preferimos query específica para o output lot (menos seeks, menos payload)
        List<StockMovement> docMovsEff;
        // When the output lot is known, the narrower document-and-lot query is used; otherwise
        // every movement of the document is loaded.
        if (outputLotId.HasValue)
            docMovsEff = await GetDocMovsForOutputLotCachedAsync(docMovByOutputLotCache, docId, outputLotId.Value, ct).ConfigureAwait(false);
        else
            docMovsEff = await GetDocMovsCachedAsync(docMovCache, docId, ct).ConfigureAwait(false);

        // Se estamos recursando por dentro de um batch específico, filtra in-memory
        if (batchId is not null)
        {
            // Keeps only the movements of the creator's production batch, so other batches in the
            // same document don't appear as components.
            docMovsEff = docMovsEff
                .Where(m => m.ProductionBatch is not null && m.ProductionBatch.Id == batchId)
                .ToList();
        }

        // Components are grouped by product and lot code and ordered by their latest date, newest
        // first.
        var inputs = docMovsEff
            .Where(IsLpInputToVirtual)
            .GroupBy(m => (ProdId: m.ProductId, LotCode: m.Lot?.Code))
            .OrderByDescending(g => g.Max(x => x.Date))
            .ToList();

        foreach (var g in inputs)
        {
            ct.ThrowIfCancellationRequested();

            var sample = g.First();
            var totalQty = g.Sum(x => Math.Abs(x.Quantity));
            var maxDate = g.Max(x => x.Date);

            var inputNode = new TraceabilityLot
            {
                Name = sample.Product?.Name ?? "(componente)",
                Kind = "Componente",
                Product = sample.Product,
                Lot = sample.Lot,
                Date = maxDate,
                Quantity = totalQty,
                UOM = sample.UOM,
                MovementDirection = StockMovementDirection.Departure
            };

            lpDocNode.Children.Add(inputNode);

            // Components without a lot code stay leaves.
            if (sample.Lot is not null && !string.IsNullOrWhiteSpace(sample.Lot.Code))
            {
                // The cutoff is the component's latest consumption date, so only creations up to
                // that moment are traced for it.
                await Backward_LotToCreatorsAsync(
                    parent: inputNode,
                    lotCode: sample.Lot.Code,
                    productId: g.Key.ProdId,
                    cutoff: maxDate,
                    historyCache,
                    docMovCache,
                    docMovByOutputLotCache,
                    ct,
                    visited).ConfigureAwait(false);
            }
        }
    }

    #endregion Genealogia - Para trás (Backward)

    #region Genealogia - Para frente (Forward)

    /// <summary>
    /// Mirrors the backward builder, with the same grouping root and the same shared visited set,
    /// but expands each start lot toward its expeditions and the productions it went into.
    /// </summary>
    private async Task<List<TraceabilityLot>> BuildForwardGenealogyAsync(
        StartResolution start,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct)
    {
        var roots = new List<TraceabilityLot>();

        TraceabilityLot? groupRoot = null;

        if (start.Kind == TraceStartKind.TradeLot)
        {
            groupRoot = new TraceabilityLot
            {
                Name = SearchCode.Trim() ?? "",
                Kind = "TradeLot"
            };

            roots.Add(groupRoot);
        }

        var visited = new HashSet<string>();

        foreach (var s in start.Lots)
        {
            ct.ThrowIfCancellationRequested();

            var lotRoot = new TraceabilityLot
            {
                Name = s.LotCode,
                Kind = "Lote",
                Product = s.Product,
                Lot = s.Lot
            };

            await Forward_FromLotAsync(
                lotNode: lotRoot,
                s.LotCode,
                s.ProductId,
                historyCache,
                docMovCache,
                docMovByOutputLotCache,
                ct,
                visited).ConfigureAwait(false);

            if (groupRoot is not null)
                groupRoot.Children.Add(lotRoot);
            else
                roots.Add(lotRoot);
        }

        return roots;
    }

    /// <summary>
    /// Adds an "Expedição" leaf per EX document of the lot and a "Produção" node per LP
    /// consumption. Under each production it adds the lots that were produced, and recurses into
    /// each of them.
    /// </summary>
    private async Task Forward_FromLotAsync(
        TraceabilityLot lotNode,
        string lotCode,
        Guid? productId,
        Dictionary<(string LotCode, Guid? ProductId), List<StockMovement>> historyCache,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        Dictionary<(Guid DocId, Guid OutputLotId), List<StockMovement>> docMovByOutputLotCache,
        CancellationToken ct,
        HashSet<string> visited)
    {
        ct.ThrowIfCancellationRequested();

        // The key has no cutoff, so each lot and product is expanded at most once per build.
        var visitedKey = $"F:LOT:{lotCode}:{productId}";
        if (!visited.Add(visitedKey))
            return;

        var history = await GetHistoryCachedAsync(historyCache, lotCode, productId, ct).ConfigureAwait(false);

        // EXPEDIÇÕES do lote
        foreach (var exGroup in history
            .Where(m => IsEx(m.Document))
            .GroupBy(m => m.Document!.Id!.Value)
            .OrderBy(x => x.Min(m => m.Date)))
        {
            // Each EX document becomes one leaf dated at its earliest movement, with quantities
            // summed as absolute values; the leaves are ordered oldest first.
            var sample = exGroup.First();
            var doc = sample.Document!;

            lotNode.Children.Add(new TraceabilityLot
            {
                Name = doc.Barcode,
                Kind = "Expedição",
                Document = doc,
                Product = sample.Product,
                Lot = sample.Lot,
                Customer = sample.Customer,
                Date = exGroup.Min(x => x.Date),
                Quantity = exGroup.Sum(x => Math.Abs(x.Quantity)),
                UOM = sample.UOM,

                MovementDirection = StockMovementDirection.Departure,
            });
        }

        // PRODUÇÕES (LP) onde este lote entra
        var inputDrops = history
            .Where(IsLpInputToVirtual)
            .GroupBy(m => (DocId: m.Document!.Id!.Value, BatchId: m.ProductionBatch?.Id, OutputLotId: m.OutputLotId))
            .OrderBy(g => g.Min(x => x.Date))
            .ToList();

        // Each group of this lot's input drops is one LP document, batch and output lot
        // combination, oldest first.
        foreach (var inputGroup in inputDrops)
        {
            ct.ThrowIfCancellationRequested();

            var lpFirst = inputGroup.First();
            var lpDoc = lpFirst.Document!;
            var lpDocId = lpDoc.Id!.Value;

            // The node's quantity is only this lot's consumption in that document, not the
            // document's total.
            var lpNode = new TraceabilityLot
            {
                Name = lpDoc.Barcode,
                Kind = "Produção",
                Document = lpDoc,
                Date = inputGroup.Min(x => x.Date),
                Quantity = inputGroup.Sum(x => Math.Abs(x.Quantity)),
                UOM = lpFirst.UOM,
                MovementDirection = StockMovementDirection.Entrance,
            };

            lotNode.Children.Add(lpNode);

            // Puxa movimentos do doc para encontrar output com lote
            var docMovsEff = await GetDocMovsCachedAsync(docMovCache, lpDocId, ct).ConfigureAwait(false);

            // Keeps only the movements of the same production batch, so outputs of other batches
            // are not attributed to this input.
            if (inputGroup.Key.BatchId is not null)
            {
                docMovsEff = docMovsEff
                    .Where(m => m.ProductionBatch is not null && m.ProductionBatch.Id == inputGroup.Key.BatchId)
                    .ToList();
            }

            // outputs deste lp com lote e drop real (blank/prod => CRIAÇÃO)
            var outputs = docMovsEff
                .Where(IsLpOutputToReal)
                .Where(m => m.Lot is not null && !string.IsNullOrWhiteSpace(m.Lot.Code))
                .Where(m => inputGroup.Key.OutputLotId is null || m.Lot!.Id == inputGroup.Key.OutputLotId.Value)
                .GroupBy(m => (LotCode: m.Lot!.Code, ProdId: m.ProductId))
                .OrderBy(g => g.Min(x => x.Date))
                .ToList();

            // Outputs are limited to the input group's output lot when one is set; otherwise every
            // lot-coded real output of the document or batch is followed.
            foreach (var outGroup in outputs)
            {
                var outSample = outGroup.First();

                var outLotNode = new TraceabilityLot
                {
                    Name = outGroup.Key.LotCode,
                    Kind = "Lote",
                    Product = outSample.Product,
                    Lot = outSample.Lot,
                    Date = outGroup.Max(x => x.Date),
                    Quantity = outGroup.Sum(x => Math.Abs(x.Quantity)),
                    UOM = outSample.UOM,
                    MovementDirection = StockMovementDirection.Entrance,
                };

                lpNode.Children.Add(outLotNode);

                // Recursion continues from each output lot; the visited set prevents expanding the
                // same lot twice.
                await Forward_FromLotAsync(
                    lotNode: outLotNode,
                    lotCode: outGroup.Key.LotCode,
                    productId: outGroup.Key.ProdId,
                    historyCache,
                    docMovCache,
                    docMovByOutputLotCache,
                    ct,
                    visited).ConfigureAwait(false);
            }
        }
    }

    #endregion Genealogia - Para frente (Forward)

    #region Mass balance (LP)

    /// <summary>
    /// Collects the distinct LP documents anywhere in the tree and sums, over all of their
    /// movements, the entrances into virtual locations as inputs and the entrances into real
    /// locations as outputs. Example: one LP with drops of 60 and 40 and an output of 95 gives
    /// (100, 95).
    /// </summary>
    private async Task<(decimal Inputs, decimal Outputs)> ComputeLpMassBalanceAsync(
        List<TraceabilityLot> roots,
        Dictionary<Guid, List<StockMovement>> docMovCache,
        CancellationToken ct)
    {
        var lpDocIds = new HashSet<Guid>();

        TraceWalk(roots, node =>
        {
            if (IsLp(node.Document) && node.Document?.Id is not null)
                lpDocIds.Add(node.Document.Id.Value);
        });

        // A tree without LP nodes returns zeros, which MassBalanceSummary shows as "-".
        if (lpDocIds.Count == 0)
            return (0m, 0m);

        decimal inputs = 0m;
        decimal outputs = 0m;

        foreach (var id in lpDocIds)
        {
            ct.ThrowIfCancellationRequested();

            // Documents already loaded by the forward pass come from the shared cache; those the
            // backward pass only read by output lot are queried here in full.
            var docMovs = await GetDocMovsCachedAsync(docMovCache, id, ct).ConfigureAwait(false);

            inputs += docMovs
                .Where(m => m.Direction == StockMovementDirection.Entrance
                            && m.ToLocation is not null
                            && m.ToLocation.IsVirtual)
                .Sum(m => Math.Abs(m.Quantity));

            outputs += docMovs
                .Where(m => m.Direction == StockMovementDirection.Entrance
                            && m.ToLocation is not null
                            && !m.ToLocation.IsVirtual)
                .Sum(m => Math.Abs(m.Quantity));
        }

        return (inputs, outputs);
    }

    #endregion Mass balance (LP)

    #region Diagnósticos / Walkers

    /// <summary>
    /// Depth-first, parent before children, over every node.
    /// </summary>
    private static void TraceWalk(IEnumerable<TraceabilityLot> nodes, Action<TraceabilityLot> act)
    {
        foreach (var n in nodes)
        {
            act(n);

            if (n.Children.Count > 0)
                TraceWalk(n.Children, act);
        }
    }

    /// <summary>
    /// Counts every node at every depth. Example: one root with two children, one of which has a
    /// child, gives 4.
    /// </summary>
    private static int CountNodes(IEnumerable<TraceabilityLot> roots)
    {
        int Walk(IEnumerable<TraceabilityLot> nodes)
        {
            var c = 0;
            foreach (var n in nodes)
            {
                c++;
                if (n.Children.Count > 0)
                    c += Walk(n.Children);
            }
            return c;
        }

        return Walk(roots);
    }

    #endregion Diagnósticos / Walkers

    #endregion Methods

    /// <summary>
    /// Set only around programmatic rebuilds of ProductOptions and cleared in finally blocks.
    /// </summary>
    private bool _suppressProductChanged;

    /// <summary>
    /// Volatile because RefreshLotsCoreAsync may read it on a thread other than the one calling
    /// Dispose.
    /// </summary>
    private volatile bool _disposed;

    /// <summary>
    /// Marks the instance disposed, detaches the Items handler and cancels any running refresh. A
    /// run already past its first check stops at its next cancellation check.
    /// </summary>
    public void Dispose()
    {
        _disposed = true;
        // Desliga eventos para evitar callbacks durante shutdown/troca de scope.
        Items.CollectionChanged -= Items_CollectionChanged;

        lock (_refreshCtsLock)
        {
            _refreshCts?.Cancel();
            _refreshCts?.Dispose();
            _refreshCts = null;
        }
    }
}
