/*
 * Reconciles the egg mass balance of production batches against grader output lines. The root view
 * model seeds demo batches and outputs and builds one allocation row for each output and batch
 * pair. Child view models call NotifyUserValueChanged when an edited value actually changes. The
 * root then runs RecalculateAll, which reruns the automatic allocations first and then raises
 * change notifications for outputs, batches, allocation rows and totals. A batch's variance is its
 * input minus its allocated, by-product and waste eggs, and it is classed against a tolerance of
 * one egg.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class ProductionMassBalanceReconciliation3VM : ObservableObject
{
    /// <summary>
    /// The check is inclusive, so variances of -1, 0 and 1 are "OK" and a variance of 2 is "Falta".
    /// </summary>
    private const decimal BalanceTolerance = 1m;

    /// <summary>
    /// Guards against reentry, because values that change during recalculation call
    /// NotifyUserValueChanged, which would otherwise start a nested RecalculateAll.
    /// </summary>
    private bool _isRecalculating;
    private ProductionBatchAllocationViewModel? _selectedBatch;
    private GraderOutputLineViewModel? _selectedOutput;

    public ObservableCollection<ProductionBatchAllocationViewModel> Batches { get; } = [];
    public ObservableCollection<GraderOutputLineViewModel> Outputs { get; } = [];

    public ProductionBatchAllocationViewModel? SelectedBatch
    {
        get => _selectedBatch;
        set => SetProperty(ref _selectedBatch, value);
    }

    public GraderOutputLineViewModel? SelectedOutput
    {
        get => _selectedOutput;
        set => SetProperty(ref _selectedOutput, value);
    }

    /// <summary>
    /// The totals are summed on every read, but bound views only refresh them when RecalculateAll
    /// raises their notifications.
    /// </summary>
    public decimal TotalInputQuantity => Batches.Sum(static x => x.InputQuantity);
    public decimal TotalReportedQuantity => Outputs.Sum(static x => x.ReportedQuantity);
    public decimal TotalAllocatedQuantity => Outputs.Sum(static x => x.AllocatedQuantity);
    public decimal TotalByproductQuantity => Batches.Sum(static x => x.ByproductQuantity);
    public decimal TotalWasteQuantity => Batches.Sum(static x => x.WasteQuantity);
    public decimal TotalBalanceVariance => Batches.Sum(static x => x.BalanceVariance);

    /// <summary>
    /// Allocation rows must exist before RecalculateAll runs, because it walks each output's
    /// Allocations. Setting the selections does not trigger a recalculation.
    /// </summary>
    public ProductionMassBalanceReconciliation3VM()
    {
        LoadDemoData();
        RebuildAllocationRows();
        SelectedBatch = Batches.FirstOrDefault();
        SelectedOutput = Outputs.FirstOrDefault();
        RecalculateAll();
    }

    /// <summary>
    /// Single entry point for child edits; calls that arrive while a recalculation is running are
    /// dropped.
    /// </summary>
    internal void NotifyUserValueChanged()
    {
        if (_isRecalculating)
            return;

        RecalculateAll();
    }

    internal bool IsRecalculating => _isRecalculating;

    private void LoadDemoData()
    {
        // The batch constructor normalizes the input, by-product and waste arguments to whole
        // non-negative eggs.
        Batches.Add(new ProductionBatchAllocationViewModel(
            this,
            "LP-260702-01",
            "TL260702001",
            "1PTL001",
            "Ar livre",
            new DateTime(2026, 7, 1),
            38200m,
            2600m,
            1061m));

        Batches.Add(new ProductionBatchAllocationViewModel(
            this,
            "LP-260702-02",
            "TL260702002",
            "2PTL008",
            "Solo",
            new DateTime(2026, 7, 1),
            25800m,
            1750m,
            723m));

        Batches.Add(new ProductionBatchAllocationViewModel(
            this,
            "LP-260702-03",
            "TL260702003",
            "3PTL044",
            "Gaiola",
            new DateTime(2026, 6, 30),
            18220m,
            1250m,
            496m));

        Outputs.Add(new GraderOutputLineViewModel(this, "OV-A-L-180", "Ovos Classe A L 6x30", "A", "L", 180m, 160m, 0m));
        Outputs.Add(new GraderOutputLineViewModel(this, "OV-A-M-180", "Ovos Classe A M 6x30", "A", "M", 180m, 215m, 0m));
        Outputs.Add(new GraderOutputLineViewModel(this, "OV-A-XL-120", "Ovos Classe A XL 6x20", "A", "XL", 120m, 42m, 0m));
        Outputs.Add(new GraderOutputLineViewModel(this, "OV-B-S-001", "Ovos Classe B S granel", "B", "S", 1m, 1800m, 0m));
    }

    /// <summary>
    /// Each output gets exactly one row per batch, so the demo data's 4 outputs and 3 batches give
    /// 12 rows. This runs only in the constructor, so batches or outputs added later get no rows.
    /// </summary>
    private void RebuildAllocationRows()
    {
        foreach (var output in Outputs)
        {
            output.Allocations.Clear();

            foreach (var batch in Batches)
                output.Allocations.Add(new OutputBatchAllocationViewModel(this, output, batch));
        }
    }

    private void RecalculateAll()
    {
        if (_isRecalculating)
            return;

        // The flag is reset in finally, so an exception thrown during recalculation does not block
        // later recalculations.
        try
        {
            _isRecalculating = true;

            // Allocations are recalculated before anything is refreshed, because batch figures
            // such as AllocatedFinishedQuantity sum the allocation quantities.
            foreach (var output in Outputs)
                output.RecalculateAutomaticAllocations();

            foreach (var output in Outputs)
                output.RefreshComputedProperties();

            foreach (var batch in Batches)
                batch.RefreshComputedProperties();

            foreach (var output in Outputs)
            {
                foreach (var allocation in output.Allocations)
                    allocation.RefreshComputedProperties();
            }

            // Totals are notified last so they read the already-updated child values.
            OnPropertyChanged(nameof(TotalInputQuantity));
            OnPropertyChanged(nameof(TotalReportedQuantity));
            OnPropertyChanged(nameof(TotalAllocatedQuantity));
            OnPropertyChanged(nameof(TotalByproductQuantity));
            OnPropertyChanged(nameof(TotalWasteQuantity));
            OnPropertyChanged(nameof(TotalBalanceVariance));
        }
        finally
        {
            _isRecalculating = false;
        }
    }

    /// <summary>
    /// Matches rows by reference identity rather than by value, and returns 0 when no row points at
    /// the batch. For example, rows of 100, 50 and 0 for the batch across three outputs give 150.
    /// </summary>
    internal decimal GetAllocatedFinishedQuantity(ProductionBatchAllocationViewModel batch)
    {
        return Outputs.Sum(output =>
            output.Allocations
                .Where(allocation => ReferenceEquals(allocation.Batch, batch))
                .Sum(static allocation => allocation.Quantity));
    }

    /// <summary>
    /// Clamps zero and negatives to 0 and rounds to whole eggs with midpoints going up: 2.5 becomes
    /// 3, 2.4 becomes 2, -3 becomes 0 and 0.4 becomes 0.
    /// </summary>
    internal static decimal NormalizeEggQuantity(decimal value)
    {
        if (value <= 0)
            return 0m;

        return Math.Round(value, 0, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// A positive variance means input exceeds what is accounted for ("Falta"); a negative one
    /// means more is accounted for than was input ("Excesso"). For example, 5 gives Falta and -5
    /// gives Excesso. The second and third values are hex background and foreground colours.
    /// </summary>
    internal static (string Name, string Background, string Foreground) GetBalanceStatus(decimal variance)
    {
        if (Math.Abs(variance) <= BalanceTolerance)
            return ("OK", "#E6F5E6", "#006400");

        if (variance > 0)
            return ("Falta", "#FFF8D2", "#B8860B");

        return ("Excesso", "#FFE6E6", "#8B0000");
    }
}

/// <summary>
/// Input side of one batch: its editable quantities are normalized, each real change asks the owner
/// to recalculate, and its derived figures are read back from the owner.
/// </summary>
public sealed class ProductionBatchAllocationViewModel : ObservableObject
{
    private readonly ProductionMassBalanceReconciliation3VM _owner;

    private decimal _inputQuantity;
    private decimal _byproductQuantity;
    private decimal _wasteQuantity;
    private bool _isLocked;
    /// <summary>
    /// New batches take part in automatic allocation by default; toggling this triggers a
    /// recalculation.
    /// </summary>
    private bool _includeInAutoAllocation = true;

    public ProductionBatchAllocationViewModel(
        ProductionMassBalanceReconciliation3VM owner,
        string batchCode,
        string tradeLotCode,
        string eggProducerCode,
        string productionSystem,
        DateTime layDate,
        decimal inputQuantity,
        decimal byproductQuantity,
        decimal wasteQuantity)
    {
        _owner = owner;

        BatchCode = batchCode;
        TradeLotCode = tradeLotCode;
        EggProducerCode = eggProducerCode;
        ProductionSystem = productionSystem;
        LayDate = layDate;
        // Fixed once at 28 days after the lay date; neither value has a setter.
        BestBeforeDate = layDate.AddDays(28);

        // Fields are assigned directly rather than through the setters, so no owner recalculation
        // fires before the allocation rows exist.
        _inputQuantity = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(inputQuantity);
        _byproductQuantity = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(byproductQuantity);
        _wasteQuantity = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(wasteQuantity);
    }

    public string BatchCode { get; }
    public string TradeLotCode { get; }
    public string EggProducerCode { get; }
    public string ProductionSystem { get; }
    public DateTime LayDate { get; }
    public DateTime BestBeforeDate { get; }

    public bool IncludeInAutoAllocation
    {
        get => _includeInAutoAllocation;
        set
        {
            // SetProperty returns true only when the value differs, so assigning the same value
            // again causes no recalculation.
            if (SetProperty(ref _includeInAutoAllocation, value))
                _owner.NotifyUserValueChanged();
        }
    }

    public bool IsLocked
    {
        get => _isLocked;
        set
        {
            if (SetProperty(ref _isLocked, value))
                _owner.NotifyUserValueChanged();
        }
    }

    public decimal InputQuantity
    {
        get => _inputQuantity;
        set
        {
            // The value is normalized before comparing. If the current value is 12, setting 12.4
            // normalizes to 12, nothing changes and no recalculation runs; a negative value
            // becomes 0.
            var normalizedValue = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
            if (SetProperty(ref _inputQuantity, normalizedValue))
                _owner.NotifyUserValueChanged();
        }
    }

    public decimal ByproductQuantity
    {
        get => _byproductQuantity;
        set
        {
            var normalizedValue = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
            if (SetProperty(ref _byproductQuantity, normalizedValue))
                _owner.NotifyUserValueChanged();
        }
    }

    public decimal WasteQuantity
    {
        get => _wasteQuantity;
        set
        {
            var normalizedValue = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
            if (SetProperty(ref _wasteQuantity, normalizedValue))
                _owner.NotifyUserValueChanged();
        }
    }

    /// <summary>
    /// Recomputed on every read by scanning all outputs' allocation rows in the owner.
    /// </summary>
    public decimal AllocatedFinishedQuantity => _owner.GetAllocatedFinishedQuantity(this);
    public decimal AccountedQuantity => AllocatedFinishedQuantity + ByproductQuantity + WasteQuantity;
    /// <summary>
    /// With the first demo batch (input 38200, by-product 2600, waste 1061) and 34000 allocated,
    /// the accounted total is 37661 and the variance is 539, which gives Falta.
    /// </summary>
    public decimal BalanceVariance => InputQuantity - AccountedQuantity;
    /// <summary>
    /// This is a fraction, not a percentage: 34000 of 38200 gives about 0.89. A zero input yields 0
    /// instead of dividing by zero.
    /// </summary>
    public decimal YieldPercent => InputQuantity == 0m ? 0m : AllocatedFinishedQuantity / InputQuantity;
    public string StatusName => ProductionMassBalanceReconciliation3VM.GetBalanceStatus(BalanceVariance).Name;
    public string StatusBackground => ProductionMassBalanceReconciliation3VM.GetBalanceStatus(BalanceVariance).Background;
    public string StatusForeground => ProductionMassBalanceReconciliation3VM.GetBalanceStatus(BalanceVariance).Foreground;

    /// <summary>
    /// Only derived properties are notified here, since the editable ones already notify through
    /// SetProperty. The owner calls this after the outputs are refreshed.
    /// </summary>
    internal void RefreshComputedProperties()
    {
        OnPropertyChanged(nameof(AllocatedFinishedQuantity));
        OnPropertyChanged(nameof(AccountedQuantity));
        OnPropertyChanged(nameof(BalanceVariance));
        OnPropertyChanged(nameof(YieldPercent));
        OnPropertyChanged(nameof(StatusName));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }
}
