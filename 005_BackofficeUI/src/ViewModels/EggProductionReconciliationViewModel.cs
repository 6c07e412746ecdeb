/*
 * Reconciles incoming egg batches against grader output lines. Each output becomes a row with one
 * cell per batch, and each cell holds the eggs assigned from that batch. On construction the view
 * model subscribes to both source collections, seeds sample data, builds the rows, fills the cells
 * first-in-first-out and then recalculates. Adding or removing a batch or an output rebuilds every
 * row and reruns FIFO, so manual cell quantities are lost. Edits to a quantity only trigger
 * Recalculate, which refreshes row sums, pushes per-batch totals back to the batches, rebuilds the
 * balance lines and raises the summary notifications, guarded against re-entry.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class EggProductionReconciliationViewModel : ObservableObject
{
    private ProductionBatchAllocationModel? _selectedBatch;
    private GraderOutputModel? _selectedOutput;
    /// <summary>
    /// Re-entry guard for Recalculate. Row refreshes and batch updates raise change events whose
    /// handlers call Recalculate again, and this flag makes those nested calls return at once.
    /// </summary>
    private bool _isRecalculating;

    public EggProductionReconciliationViewModel()
    {
        // These subscriptions must come before LoadDemoData so that the seeded batches and outputs
        // get their PropertyChanged handlers through the NewItems branch. Each seeded Add also
        // rebuilds and reallocates, so the calls below repeat that work once more on the full
        // data.
        Batches.CollectionChanged += OnBatchesChanged;
        Outputs.CollectionChanged += OnOutputsChanged;

        LoadDemoData();
        BuildAllocationRows();
        AllocateByFifo();
        Recalculate();
    }

    public ObservableCollection<ProductionBatchAllocationModel> Batches { get; } = new();

    public ObservableCollection<GraderOutputModel> Outputs { get; } = new();

    public ObservableCollection<AllocationRowModel> AllocationRows { get; } = new();

    public ObservableCollection<BalanceLineModel> BalanceLines { get; } = new();

    public ProductionBatchAllocationModel? SelectedBatch
    {
        get => _selectedBatch;
        set => SetProperty(ref _selectedBatch, value);
    }

    public GraderOutputModel? SelectedOutput
    {
        get => _selectedOutput;
        set => SetProperty(ref _selectedOutput, value);
    }

    /// <summary>
    /// Batch input is compared with egg counts, not package counts. With the sample data, input is
    /// 24480 + 18720 + 11520 = 54720 eggs.
    /// </summary>
    public decimal TotalInputQuantity => Batches.Sum(x => x.InputQuantity);

    /// <summary>
    /// Sample output is 11160 + 20160 + 18720 + 2640 + 820 + 1220 = 54720 eggs, so
    /// TotalPhysicalVariance is 0.
    /// </summary>
    public decimal TotalOutputEggQuantity => Outputs.Sum(x => x.EggQuantity);

    public decimal TotalAllocatedQuantity => AllocationRows.Sum(x => x.AllocatedQuantity);

    /// <summary>
    /// Reads the cached row values, which are current only after Recalculate has run.
    /// </summary>
    public decimal TotalOutputRemainingQuantity => AllocationRows.Sum(x => x.RemainingQuantity);

    public decimal TotalBatchRemainingQuantity => Batches.Sum(x => x.RemainingQuantity);

    public decimal TotalPhysicalVariance => TotalInputQuantity - TotalOutputEggQuantity;

    /// <summary>
    /// Positive remainders (under-allocated) and negative ones (over-allocated) both make this
    /// false.
    /// </summary>
    public bool IsFullyAllocated =>
        Batches.All(x => x.RemainingQuantity == 0m) &&
        AllocationRows.All(x => x.RemainingQuantity == 0m);

    public bool HasPhysicalVariance => TotalPhysicalVariance != 0m;

    /// <summary>
    /// Depends on BalanceLines, so it is correct only after RebuildBalanceLines has run in the
    /// current Recalculate.
    /// </summary>
    public bool HasAllocationErrors => BalanceLines.Any(x => x.Severity == BalanceSeverity.Error);

    public bool IsBalanced => IsFullyAllocated && !HasPhysicalVariance && !HasAllocationErrors;

    /// <summary>
    /// Precedence is errors, then physical variance, then incomplete allocation, then balanced. The
    /// two colour properties below use the same order, so text, background and foreground always
    /// describe the same state.
    /// </summary>
    public string BalanceStatusText
    {
        get
        {
            if (HasAllocationErrors)
            {
                return "Com erros";
            }

            if (HasPhysicalVariance)
            {
                return "Diferença física";
            }

            if (!IsFullyAllocated)
            {
                return "Por reconciliar";
            }

            return "Balanceado";
        }
    }

    public string BalanceStatusBackground
    {
        get
        {
            if (HasAllocationErrors)
            {
                return "#FFE6E6";
            }

            if (HasPhysicalVariance)
            {
                return "#FFF4D6";
            }

            if (!IsFullyAllocated)
            {
                return "#EAF2FF";
            }

            return "#E6F5E6";
        }
    }

    public string BalanceStatusForeground
    {
        get
        {
            if (HasAllocationErrors)
            {
                return "#8B0000";
            }

            if (HasPhysicalVariance)
            {
                return "#8A5A00";
            }

            if (!IsFullyAllocated)
            {
                return "#0B4F9C";
            }

            return "#006400";
        }
    }

    private void LoadDemoData()
    {
        Batches.Add(new ProductionBatchAllocationModel(
            "20260702-A01",
            "Quinta Vale do Sol",
            "P3",
            "Solo",
            new DateTime(2026, 7, 1),
            24480m));

        Batches.Add(new ProductionBatchAllocationModel(
            "20260702-A02",
            "Ovos Tejo",
            "P1",
            "Ar livre",
            new DateTime(2026, 7, 1),
            18720m));

        Batches.Add(new ProductionBatchAllocationModel(
            "20260702-B01",
            "Aviário Norte",
            "P7",
            "Biológico",
            new DateTime(2026, 6, 30),
            11520m));

        // Bulk and breakage lines use one unit per package, so their Quantity is already an egg
        // count. Packed lines multiply, for example 31 × 360 = 11160 eggs.
        Outputs.Add(new GraderOutputModel(1, "S", "Ovos S Classe A 30 dz", "A", 31m, 360m));
        Outputs.Add(new GraderOutputModel(2, "M", "Ovos M Classe A 30 dz", "A", 56m, 360m));
        Outputs.Add(new GraderOutputModel(3, "L", "Ovos L Classe A 30 dz", "A", 52m, 360m));
        Outputs.Add(new GraderOutputModel(4, "XL", "Ovos XL Classe A 20 dz", "A", 11m, 240m));
        Outputs.Add(new GraderOutputModel(5, "B", "Ovos Classe B a granel", "B", 820m, 1m));
        Outputs.Add(new GraderOutputModel(6, "Quebra", "Perdas / partidos", "-", 1220m, 1m));
    }

    /// <summary>
    /// Builds rows in Outputs order, each with cells in Batches order. AllocateByFifo and
    /// Recalculate match a cell to its batch by index, so both collections must not be reordered
    /// without rebuilding.
    /// </summary>
    private void BuildAllocationRows()
    {
        // Handlers must be detached before Clear. Otherwise the discarded rows and cells would
        // still call Recalculate when they change.
        UnsubscribeAllocationRows();
        AllocationRows.Clear();

        foreach (var output in Outputs)
        {
            var row = new AllocationRowModel(output);

            foreach (var batch in Batches)
            {
                row.Cells.Add(new AllocationCellModel(batch.Code));
            }

            row.PropertyChanged += OnAllocationRowChanged;
            row.Cells.CollectionChanged += OnAllocationCellsChanged;

            foreach (var cell in row.Cells)
            {
                cell.PropertyChanged += OnAllocationCellChanged;
            }

            AllocationRows.Add(row);
        }
    }

    /// <summary>
    /// Walks the batches in order with one index shared across all rows. Each row draws from the
    /// current batch until it is exhausted, then moves to the next. With the sample data, S takes
    /// 11160 from A01, M takes the rest of A01 (13320) plus 6840 from A02, and L takes 11880 from
    /// A02 plus 6840 from B01. XL, B and Quebra then use up B01's remaining 4680 exactly.
    /// </summary>
    private void AllocateByFifo()
    {
        // Keyed by batch code, so duplicate codes make ToDictionary throw. Working on a copy
        // leaves each batch's InputQuantity unchanged.
        var remainingInput = Batches.ToDictionary(x => x.Code, x => x.InputQuantity);
        var batchIndex = 0;

        foreach (var row in AllocationRows)
        {
            var quantityToAllocate = row.OutputQuantity;

            // When output exceeds total input, the index reaches Batches.Count and later rows stay
            // partly or fully unallocated. Their cells remain zero.
            while (quantityToAllocate > 0m && batchIndex < Batches.Count)
            {
                var batch = Batches[batchIndex];
                var available = remainingInput[batch.Code];
                var allocated = Math.Min(quantityToAllocate, available);

                // Each assignment raises the cell's Quantity change, which runs a full Recalculate
                // because the guard is not set here.
                row.Cells[batchIndex].Quantity = allocated;
                remainingInput[batch.Code] -= allocated;
                quantityToAllocate -= allocated;

                // A batch whose input is already zero gets a zero cell and is skipped on the same
                // pass.
                if (remainingInput[batch.Code] == 0m)
                {
                    batchIndex++;
                }
            }
        }
    }

    private void OnBatchesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (ProductionBatchAllocationModel item in e.OldItems)
            {
                item.PropertyChanged -= OnBatchChanged;
            }
        }

        if (e.NewItems is not null)
        {
            foreach (ProductionBatchAllocationModel item in e.NewItems)
            {
                item.PropertyChanged += OnBatchChanged;
            }
        }

        // Rows are rebuilt because the cell grid depends on both collections, which also resets
        // every allocation to the FIFO result.
        BuildAllocationRows();
        AllocateByFifo();
        Recalculate();
    }

    private void OnOutputsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (GraderOutputModel item in e.OldItems)
            {
                item.PropertyChanged -= OnOutputChanged;
            }
        }

        if (e.NewItems is not null)
        {
            foreach (GraderOutputModel item in e.NewItems)
            {
                item.PropertyChanged += OnOutputChanged;
            }
        }

        BuildAllocationRows();
        AllocateByFifo();
        Recalculate();
    }

    private void OnBatchChanged(object? sender, PropertyChangedEventArgs e)
    {
        // AllocatedQuantity and RemainingQuantity changes are ignored here. SetAllocatedQuantity
        // raises them during Recalculate, and reacting to them would only hit the guard.
        if (e.PropertyName == nameof(ProductionBatchAllocationModel.InputQuantity))
        {
            Recalculate();
        }
    }

    private void OnOutputChanged(object? sender, PropertyChangedEventArgs e)
    {
        // EggQuantity notifications are ignored because each one follows a Quantity or
        // UnitsPerPackage change already handled here.
        if (e.PropertyName == nameof(GraderOutputModel.Quantity) ||
            e.PropertyName == nameof(GraderOutputModel.UnitsPerPackage))
        {
            Recalculate();
        }
    }

    private void OnAllocationRowChanged(object? sender, PropertyChangedEventArgs e)
    {
        // RefreshCalculatedValues always raises OutputQuantity, so while Recalculate is running
        // this call returns at the guard.
        if (e.PropertyName == nameof(AllocationRowModel.OutputQuantity) ||
            e.PropertyName == nameof(AllocationRowModel.AllocatedQuantity))
        {
            Recalculate();
        }
    }

    /// <summary>
    /// Keeps cell handlers in step when cells are added or removed outside BuildAllocationRows.
    /// </summary>
    private void OnAllocationCellsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems is not null)
        {
            foreach (AllocationCellModel item in e.OldItems)
            {
                item.PropertyChanged -= OnAllocationCellChanged;
            }
        }

        if (e.NewItems is not null)
        {
            foreach (AllocationCellModel item in e.NewItems)
            {
                item.PropertyChanged += OnAllocationCellChanged;
            }
        }

        Recalculate();
    }

    private void OnAllocationCellChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(AllocationCellModel.Quantity))
        {
            Recalculate();
        }
    }

    private void Recalculate()
    {
        if (_isRecalculating)
        {
            return;
        }

        _isRecalculating = true;

        try
        {
            // Rows are refreshed first because the batch totals, balance lines and summary values
            // all read the row caches or cells.
            foreach (var row in AllocationRows)
            {
                row.RefreshCalculatedValues();
            }

            foreach (var batch in Batches)
            {
                var batchIndex = Batches.IndexOf(batch);

                // Sums column batchIndex across all rows. A row with fewer cells contributes 0
                // rather than throwing.
                var allocated = AllocationRows.Sum(row =>
                    batchIndex < row.Cells.Count ? row.Cells[batchIndex].Quantity : 0m);

                batch.SetAllocatedQuantity(allocated);
            }

            // Balance lines must be rebuilt before the notifications, because HasAllocationErrors
            // and the status properties read them.
            RebuildBalanceLines();
            RaiseSummaryChanged();
        }
        finally
        {
            // The finally block resets the guard even if a step throws, so later changes still
            // recalculate.
            _isRecalculating = false;
        }
    }

    /// <summary>
    /// Lists row imbalances first, then batch imbalances, then the overall physical difference. A
    /// negative remainder means more was allocated than exists and is an Error; a positive one is a
    /// Warning.
    /// </summary>
    private void RebuildBalanceLines()
    {
        BalanceLines.Clear();

        foreach (var row in AllocationRows.Where(x => x.RemainingQuantity != 0m))
        {
            var severity = row.RemainingQuantity < 0m ? BalanceSeverity.Error : BalanceSeverity.Warning;

            BalanceLines.Add(new BalanceLineModel(
                severity,
                $"{row.ProductName}: quantidade alocada {(row.RemainingQuantity < 0m ? "excede" : "não atinge")} a saída do classificador.",
                row.RemainingQuantity));
        }

        foreach (var batch in Batches.Where(x => x.RemainingQuantity != 0m))
        {
            var severity = batch.RemainingQuantity < 0m ? BalanceSeverity.Error : BalanceSeverity.Warning;

            BalanceLines.Add(new BalanceLineModel(
                severity,
                $"{batch.Code}: quantidade alocada {(batch.RemainingQuantity < 0m ? "excede" : "não consome")} a entrada do lote.",
                batch.RemainingQuantity));
        }

        // Only a Warning, because input versus grader output is a physical count difference,
        // independent of how cells are allocated.
        if (TotalPhysicalVariance != 0m)
        {
            BalanceLines.Add(new BalanceLineModel(
                BalanceSeverity.Warning,
                "Diferença física entre entrada total e saída registada no classificador. Deve ser explicada por perdas, reclassificação ou contagem do equipamento.",
                TotalPhysicalVariance));
        }

        // The Ok line appears only when nothing above was added, so BalanceLines is never empty
        // after a rebuild.
        if (BalanceLines.Count == 0)
        {
            BalanceLines.Add(new BalanceLineModel(
                BalanceSeverity.Ok,
                "Balanço fechado. Todas as saídas estão ligadas aos lotes de entrada.",
                0m));
        }
    }

    /// <summary>
    /// The summary properties are computed without backing fields, so the UI only re-reads them
    /// when these notifications are raised.
    /// </summary>
    private void RaiseSummaryChanged()
    {
        OnPropertyChanged(nameof(TotalInputQuantity));
        OnPropertyChanged(nameof(TotalOutputEggQuantity));
        OnPropertyChanged(nameof(TotalAllocatedQuantity));
        OnPropertyChanged(nameof(TotalOutputRemainingQuantity));
        OnPropertyChanged(nameof(TotalBatchRemainingQuantity));
        OnPropertyChanged(nameof(TotalPhysicalVariance));
        OnPropertyChanged(nameof(IsFullyAllocated));
        OnPropertyChanged(nameof(HasPhysicalVariance));
        OnPropertyChanged(nameof(HasAllocationErrors));
        OnPropertyChanged(nameof(IsBalanced));
        OnPropertyChanged(nameof(BalanceStatusText));
        OnPropertyChanged(nameof(BalanceStatusBackground));
        OnPropertyChanged(nameof(BalanceStatusForeground));
    }

    private void UnsubscribeAllocationRows()
    {
        foreach (var row in AllocationRows)
        {
            row.PropertyChanged -= OnAllocationRowChanged;
            row.Cells.CollectionChanged -= OnAllocationCellsChanged;

            foreach (var cell in row.Cells)
            {
                cell.PropertyChanged -= OnAllocationCellChanged;
            }
        }
    }
}

/// <summary>
/// Incoming batch. InputQuantity is editable, while AllocatedQuantity is written only through
/// SetAllocatedQuantity, which Recalculate calls with the column total.
/// </summary>
public sealed class ProductionBatchAllocationModel : ObservableObject
{
    private decimal _inputQuantity;
    private decimal _allocatedQuantity;

    public ProductionBatchAllocationModel(
        string code,
        string producer,
        string house,
        string productionSystem,
        DateTime layDate,
        decimal inputQuantity)
    {
        Code = code;
        Producer = producer;
        House = house;
        ProductionSystem = productionSystem;
        LayDate = layDate;
        _inputQuantity = inputQuantity;
    }

    public string Code { get; }

    public string Producer { get; }

    public string House { get; }

    public string ProductionSystem { get; }

    public DateTime LayDate { get; }

    public decimal InputQuantity
    {
        get => _inputQuantity;
        set
        {
            if (SetProperty(ref _inputQuantity, value))
            {
                OnPropertyChanged(nameof(RemainingQuantity));
            }
        }
    }

    public decimal AllocatedQuantity => _allocatedQuantity;

    /// <summary>
    /// A negative value means the cells assign more eggs than the batch supplied.
    /// </summary>
    public decimal RemainingQuantity => InputQuantity - AllocatedQuantity;

    public void SetAllocatedQuantity(decimal value)
    {
        // The early return avoids raising notifications when Recalculate writes the same total
        // again.
        if (_allocatedQuantity == value)
        {
            return;
        }

        _allocatedQuantity = value;
        OnPropertyChanged(nameof(AllocatedQuantity));
        OnPropertyChanged(nameof(RemainingQuantity));
    }
}

/// <summary>
/// Grader line. Quantity counts packages, and EggQuantity converts it to eggs for comparison with
/// batch input.
/// </summary>
public sealed class GraderOutputModel : ObservableObject
{
    private decimal _quantity;
    private decimal _unitsPerPackage;

    public GraderOutputModel(
        int lane,
        string eggSize,
        string productName,
        string eggGrade,
        decimal quantity,
        decimal unitsPerPackage)
    {
        Lane = lane;
        EggSize = eggSize;
        ProductName = productName;
        EggGrade = eggGrade;
        _quantity = quantity;
        _unitsPerPackage = unitsPerPackage;
    }

    public int Lane { get; }

    public string EggSize { get; }

    public string ProductName { get; }

    public string EggGrade { get; }

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            if (SetProperty(ref _quantity, value))
            {
                OnPropertyChanged(nameof(EggQuantity));
            }
        }
    }

    /// <summary>
    /// Both setters also raise EggQuantity because it is derived from both fields.
    /// </summary>
    public decimal UnitsPerPackage
    {
        get => _unitsPerPackage;
        set
        {
            if (SetProperty(ref _unitsPerPackage, value))
            {
                OnPropertyChanged(nameof(EggQuantity));
            }
        }
    }

    public decimal EggQuantity => Quantity * UnitsPerPackage;
}

/// <summary>
/// Row of the allocation grid for one output. The allocated amount, remainder and status are cached
/// and updated only by RefreshCalculatedValues.
/// </summary>
public sealed class AllocationRowModel : ObservableObject
{
    private decimal _allocatedQuantity;
    private decimal _remainingQuantity;
    private string _statusText = string.Empty;

    public AllocationRowModel(GraderOutputModel output)
    {
        Output = output;
        // Adding or removing cells immediately recomputes the cached sums for this row.
        Cells.CollectionChanged += (_, _) => RefreshCalculatedValues();
    }

    public GraderOutputModel Output { get; }

    public ObservableCollection<AllocationCellModel> Cells { get; } = new();

    public int Lane => Output.Lane;

    public string ProductName => Output.ProductName;

    /// <summary>
    /// Derived live from the output, so it can change without this row knowing. That is why
    /// RefreshCalculatedValues raises it unconditionally.
    /// </summary>
    public decimal OutputQuantity => Output.EggQuantity;

    public decimal AllocatedQuantity => _allocatedQuantity;

    public decimal RemainingQuantity => _remainingQuantity;

    public string StatusText => _statusText;

    public void RefreshCalculatedValues()
    {
        OnPropertyChanged(nameof(OutputQuantity));

        // Example: the M row has cells 13320 and 6840, so allocated is 20160 and remaining is 0,
        // which gives status "OK".
        var allocated = Cells.Sum(x => x.Quantity);
        var remaining = OutputQuantity - allocated;

        // Zero gives "OK", a negative remainder (over-allocated) gives "Excesso", and a positive
        // one gives "Pendente".
        var status = remaining == 0m
            ? "OK"
            : remaining < 0m
                ? "Excesso"
                : "Pendente";

        // Notifications are raised only on actual change, to limit UI updates.
        if (_allocatedQuantity != allocated)
        {
            _allocatedQuantity = allocated;
            OnPropertyChanged(nameof(AllocatedQuantity));
        }

        if (_remainingQuantity != remaining)
        {
            _remainingQuantity = remaining;
            OnPropertyChanged(nameof(RemainingQuantity));
        }

        if (_statusText != status)
        {
            _statusText = status;
            OnPropertyChanged(nameof(StatusText));
        }
    }
}

/// <summary>
/// One cell in the grid. BatchCode labels it, but the view model locates its batch by position in
/// Cells.
/// </summary>
public sealed class AllocationCellModel : ObservableObject
{
    private decimal _quantity;

    public AllocationCellModel(string batchCode)
    {
        BatchCode = batchCode;
    }

    public string BatchCode { get; }

    public decimal Quantity
    {
        get => _quantity;
        set => SetProperty(ref _quantity, value);
    }
}

/// <summary>
/// Immutable result line. Difference holds the signed remainder or variance that triggered it, or 0
/// for the Ok line.
/// </summary>
public sealed class BalanceLineModel
{
    public BalanceLineModel(BalanceSeverity severity, string description, decimal difference)
    {
        Severity = severity;
        Description = description;
        Difference = difference;
    }

    public BalanceSeverity Severity { get; }

    public string Description { get; }

    public decimal Difference { get; }
}
