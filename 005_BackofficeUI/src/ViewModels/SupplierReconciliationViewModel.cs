/*
 * Reconciles one supplier's grader output against the batches that supplied its eggs. The grader
 * targets per category are held in a dictionary, and a fixed eight-category order drives both the
 * CategoryTotals collection and the allocation loops. Rows report each quantity change through
 * NotifyRowChanged, and RefreshCalculatedValues then pushes the new sums into each category total,
 * raises change events for the supplier-level properties, lets every row refresh its derived
 * values and fires CalculatedValuesChanged. The allocation commands wrap their many row updates in
 * a bulk-update flag so that this refresh runs once at the end instead of once per changed
 * quantity.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class SupplierReconciliationViewModel : ObservableObject
{
    /// <summary>
    /// Fixed category order used for display, for the allocation loops and for the grader total.
    /// </summary>
    private static readonly IReadOnlyList<OutputCategory> OrderedCategories =
    [
        OutputCategory.XLarge,
        OutputCategory.Large,
        OutputCategory.Medium,
        OutputCategory.Small,
        OutputCategory.Peewee,
        OutputCategory.Cracked,
        OutputCategory.Dirty,
        OutputCategory.OffGrade
    ];

    private readonly Dictionary<OutputCategory, CategoryTarget> _targets;
    private BatchAllocationRowViewModel? _selectedAllocationRow;
    /// <summary>
    /// While true, NotifyRowChanged ignores row changes; only BeginBulkUpdate and EndBulkUpdate
    /// change it.
    /// </summary>
    private bool _isBulkUpdating;

    public ObservableCollection<BatchAllocationRowViewModel> AllocationRows { get; } = [];

    public SupplierReconciliationViewModel(
        string supplierCode,
        string supplierName,
        string productionSystemName,
        string mapReference,
        string traceCode,
        IEnumerable<CategoryTarget> targets)
    {
        SupplierCode = supplierCode;
        SupplierName = supplierName;
        ProductionSystemName = productionSystemName;
        MapReference = mapReference;
        TraceCode = traceCode;
        // ToDictionary throws if two targets share a category.
        _targets = targets.ToDictionary(x => x.Category, x => x);
        // One total per category in OrderedCategories, so categories missing from the targets
        // still appear with zero grader figures.
        CategoryTotals = new ObservableCollection<CategoryTotalViewModel>(OrderedCategories.Select(category =>
            new CategoryTotalViewModel(GetTarget(category))));
    }

    public string SupplierCode { get; }

    public string SupplierName { get; }

    public string SupplierDisplayName => $"{SupplierCode} - {SupplierName}";

    public string ProductionSystemName { get; }

    public string MapReference { get; }

    public string TraceCode { get; }

    public ObservableCollection<CategoryTotalViewModel> CategoryTotals { get; }

    public BatchAllocationRowViewModel? SelectedAllocationRow
    {
        get => _selectedAllocationRow;
        set
        {
            if (SetProperty(ref _selectedAllocationRow, value))
            {
                // Raised here too, so listeners can react to a new selection the same way as to
                // recomputed values.
                CalculatedValuesChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    public decimal InputEggs => AllocationRows.Sum(x => x.InputEggs);

    public decimal GraderTotal => OrderedCategories.Sum(GetTargetQuantity);

    public decimal AllocatedTotal => AllocationRows.Sum(x => x.AllocatedTotal);

    public decimal TotalVariance => GraderTotal - AllocatedTotal;

    public decimal InputVariance => InputEggs - AllocatedTotal;

    public decimal DirtyRate => AllocatedTotal == 0 ? 0 : Math.Round(AllocatedDirty / AllocatedTotal * 100, 2);

    public decimal CrackedRate => AllocatedTotal == 0 ? 0 : Math.Round(AllocatedCracked / AllocatedTotal * 100, 2);

    public decimal AllocatedXLarge => AllocationRows.Sum(x => x.XLarge);

    public decimal AllocatedLarge => AllocationRows.Sum(x => x.Large);

    public decimal AllocatedMedium => AllocationRows.Sum(x => x.Medium);

    public decimal AllocatedSmall => AllocationRows.Sum(x => x.Small);

    public decimal AllocatedPeewee => AllocationRows.Sum(x => x.Peewee);

    public decimal AllocatedCracked => AllocationRows.Sum(x => x.Cracked);

    public decimal AllocatedDirty => AllocationRows.Sum(x => x.Dirty);

    public decimal AllocatedOffGrade => AllocationRows.Sum(x => x.OffGrade);

    /// <summary>
    /// Reads the category totals as of their last Update, so the status lags row changes made
    /// during a bulk update until EndBulkUpdate refreshes.
    /// </summary>
    public bool IsBalanced => CategoryTotals.All(x => x.IsBalanced);

    public bool IsOverAllocated => CategoryTotals.Any(x => x.Variance < 0);

    /// <summary>
    /// "OK" when every category balances, "Excesso" when any category has more allocated than the
    /// grader counted, otherwise "Dif.".
    /// </summary>
    public string StatusText => IsBalanced ? "OK" : IsOverAllocated ? "Excesso" : "Dif.";

    public string OperationText => $"{MapReference} | Sistema: {ProductionSystemName} | Trace: {TraceCode}";

    public string ReconciliationText =>
        $"{SupplierDisplayName} | Entrada {InputEggs:N0} ovos | Grader {GraderTotal:N0} | " +
        $"Alocado {AllocatedTotal:N0} | Dif. {TotalVariance:N0} | " +
        $"Partidos {CrackedRate:N1}% | Sujos {DirtyRate:N1}%";

    public event EventHandler? CalculatedValuesChanged;

    public decimal GetTargetQuantity(OutputCategory category)
    {
        return GetTarget(category).Quantity;
    }

    public decimal GetAllocatedQuantity(OutputCategory category)
    {
        return category switch
        {
            OutputCategory.XLarge => AllocatedXLarge,
            OutputCategory.Large => AllocatedLarge,
            OutputCategory.Medium => AllocatedMedium,
            OutputCategory.Small => AllocatedSmall,
            OutputCategory.Peewee => AllocatedPeewee,
            OutputCategory.Cracked => AllocatedCracked,
            OutputCategory.Dirty => AllocatedDirty,
            OutputCategory.OffGrade => AllocatedOffGrade,
            _ => 0
        };
    }

    public void NotifyRowChanged()
    {
        if (_isBulkUpdating)
        {
            return;
        }

        RefreshCalculatedValues();
    }

    public void RefreshCalculatedValues()
    {
        foreach (var total in CategoryTotals)
        {
            // Every total gets the same grader and allocated sums, which are its percentage
            // denominators.
            total.Update(GetAllocatedQuantity(total.Category), GraderTotal, AllocatedTotal);
        }

        OnPropertyChanged(nameof(InputEggs));
        OnPropertyChanged(nameof(GraderTotal));
        OnPropertyChanged(nameof(AllocatedTotal));
        OnPropertyChanged(nameof(TotalVariance));
        OnPropertyChanged(nameof(InputVariance));
        OnPropertyChanged(nameof(DirtyRate));
        OnPropertyChanged(nameof(CrackedRate));
        OnPropertyChanged(nameof(AllocatedXLarge));
        OnPropertyChanged(nameof(AllocatedLarge));
        OnPropertyChanged(nameof(AllocatedMedium));
        OnPropertyChanged(nameof(AllocatedSmall));
        OnPropertyChanged(nameof(AllocatedPeewee));
        OnPropertyChanged(nameof(AllocatedCracked));
        OnPropertyChanged(nameof(AllocatedDirty));
        OnPropertyChanged(nameof(AllocatedOffGrade));
        OnPropertyChanged(nameof(IsBalanced));
        OnPropertyChanged(nameof(IsOverAllocated));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(ReconciliationText));

        foreach (var row in AllocationRows)
        {
            // Rows are refreshed after the totals because their expected defect counts depend on
            // this object's input total.
            row.NotifyCalculatedValuesChanged();
        }

        CalculatedValuesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void AutoAllocateByInputShare()
    {
        // Without rows or input eggs there is no share to split by, so nothing is changed.
        if (AllocationRows.Count == 0 || InputEggs <= 0)
        {
            return;
        }

        BeginBulkUpdate();
        try
        {
            foreach (var category in OrderedCategories)
            {
                AllocateCategoryByInputShare(category, GetTargetQuantity(category));
            }
        }
        finally
        {
            EndBulkUpdate();
        }
    }

    public void ClearAllocations()
    {
        BeginBulkUpdate();
        try
        {
            foreach (var row in AllocationRows)
            {
                row.SetAllQuantities(0);
            }
        }
        finally
        {
            EndBulkUpdate();
        }
    }

    /// <summary>
    /// Adds each category's remaining difference between target and allocation to the given row;
    /// rows from other suppliers are ignored.
    /// </summary>
    public void BalanceResidualToBatch(BatchAllocationRowViewModel row)
    {
        if (row is null || !AllocationRows.Contains(row))
        {
            return;
        }

        BeginBulkUpdate();
        try
        {
            foreach (var category in OrderedCategories)
            {
                var residual = GetTargetQuantity(category) - GetAllocatedQuantity(category);
                // Clamping at 0 limits how far a surplus can be removed: with target 100, 130
                // allocated and 20 on this row, the row drops to 0 and 10 remain over.
                row.SetCategoryValue(category, Math.Max(0, row.GetCategoryValue(category) + residual));
            }
        }
        finally
        {
            EndBulkUpdate();
        }
    }

    /// <summary>
    /// Splits the category's grader target by this row's share of the supplier's input eggs,
    /// rounded to whole eggs.
    /// </summary>
    public decimal GetExpectedDefectQuantity(BatchAllocationRowViewModel row, OutputCategory category)
    {
        if (InputEggs <= 0)
        {
            return 0;
        }

        return RoundEggs(GetTargetQuantity(category) * row.InputEggs / InputEggs);
    }

    private CategoryTarget GetTarget(OutputCategory category)
    {
        return _targets.TryGetValue(category, out var target)
            ? target
            : new CategoryTarget(category, category.ToString(), category.ToString(), 0, 0);
    }

    /// <summary>
    /// Largest-remainder split: each row gets the whole-egg floor of its exact input share, and the
    /// eggs lost to flooring go one at a time to the rows with the largest fractions.
    /// </summary>
    private void AllocateCategoryByInputShare(OutputCategory category, decimal target)
    {
        var targetEggs = RoundEggs(target);
        var shares = AllocationRows
            .Select(row =>
            {
                var exact = InputEggs == 0 ? 0 : targetEggs * row.InputEggs / InputEggs;
                var floor = Math.Floor(exact);
                return new AllocationShare(row, floor, exact - floor);
            })
            .ToList();

        // E.g. target 10 over three rows of 100 input eggs each: exact shares are 3.333, floors
        // sum to 9, so one egg remains.
        var remaining = (int)(targetEggs - shares.Sum(x => x.FloorQuantity));
        // OrderByDescending is stable, so on equal fractions the earlier row gets the extra egg,
        // making the example 4, 3, 3.
        foreach (var share in shares.OrderByDescending(x => x.Fraction).Take(Math.Max(0, remaining)))
        {
            share.FloorQuantity++;
        }

        foreach (var share in shares)
        {
            // Values are written after all shares are settled, and the bulk-update flag keeps each
            // write from triggering a full refresh.
            share.Row.SetCategoryValue(category, share.FloorQuantity);
        }
    }

    private void BeginBulkUpdate()
    {
        _isBulkUpdating = true;
    }

    private void EndBulkUpdate()
    {
        // The flag is cleared before refreshing, and the callers' finally blocks ensure both steps
        // happen even if an update throws.
        _isBulkUpdating = false;
        RefreshCalculatedValues();
    }

    private static decimal RoundEggs(decimal value)
    {
        return Math.Round(value, 0, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Fraction is fixed at creation and decides who receives leftover eggs, while FloorQuantity is
    /// mutable so the leftover loop can increment it in place.
    /// </summary>
    private sealed record AllocationShare(BatchAllocationRowViewModel Row, decimal Fraction)
    {
        public AllocationShare(BatchAllocationRowViewModel row, decimal floorQuantity, decimal fraction)
            : this(row, fraction)
        {
            FloorQuantity = floorQuantity;
        }

        public decimal FloorQuantity { get; set; }
    }
}
