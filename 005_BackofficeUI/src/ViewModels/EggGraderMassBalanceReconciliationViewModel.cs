/*
 * Drives a screen that reconciles one day of egg grading: eggs received per production batch,
 * minus known losses, against graded output lines counted in packages. Batches and output lines
 * form a matrix of allocation rows, one per pair, whose quantities are either typed in by hand or
 * filled by a proportional or a sequential pass. Row setters call back into the owning view model,
 * which reruns the automatic pass when a non-manual mode is active and otherwise only
 * recalculates. Recalculate pushes per-line and per-batch sums back into the rows, then derives
 * the overall mass-balance difference, a coloured status and a summary list of balance lines.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class EggGraderMassBalanceReconciliationViewModel : ObservableObject
{
    /// <summary>
    /// Absolute slack used when comparing quantities and egg counts with zero; the row status
    /// switches repeat the same 0.0001 literal, so changing one without the others makes row and
    /// overall statuses disagree.
    /// </summary>
    private static readonly decimal QuantityTolerance = 0.0001m;

    /// <summary>
    /// Fixed list of the three modes; index 1 (proportional) is the default, and
    /// NotifyAllocationQuantityChanged finds the manual entry here with Single, so exactly one
    /// manual option must exist.
    /// </summary>
    private readonly List<AllocationModeOption> _allocationModes;

    /// <summary>
    /// True only inside ApplyAutomaticAllocation's try block; the Notify methods return early while
    /// it is set, so rewriting allocation rows does not start another allocation pass or switch the
    /// mode.
    /// </summary>
    private bool _isApplyingAutomaticAllocation;

    private DateTime? _productionDate;
    private AllocationModeOption? _selectedAllocationMode;
    private ProductionBatchRow? _selectedBatch;
    private OutputLineRow? _selectedOutputLine;
    private AllocationRow? _selectedAllocationLine;

    /// <summary>
    /// Tolerance in percentage points, not a fraction: 0.5 means 0.5%, and both SetOverallStatus
    /// and RebuildBalanceLines divide it by 100 before comparing it with
    /// MassBalanceDifferencePercent.
    /// </summary>
    private decimal _tolerancePercent = 0.5m;

    private decimal _totalReceivedEggs;
    private decimal _totalKnownLossEggs;
    private decimal _totalUsableEggs;
    private decimal _totalOutputEggs;
    private decimal _totalAllocatedEggs;
    private decimal _massBalanceDifferenceEggs;
    private decimal _massBalanceDifferencePercent;

    private string _overallStatusText = string.Empty;
    private string _overallStatusBackground = "#EDF2F7";
    private string _overallStatusForeground = "#2D3748";

    public EggGraderMassBalanceReconciliationViewModel()
    {
        _allocationModes =
        [
            new AllocationModeOption(AllocationMode.Manual, "Manual"),
            new AllocationModeOption(AllocationMode.ProportionalByBatchUsableEggs, "Proporcional por lote"),
            new AllocationModeOption(AllocationMode.SequentialByBatchBalance, "Sequencial por saldo")
        ];

        // Observable collections, so bound grids follow the Clear and Add calls; BalanceLines is
        // cleared and refilled on every Recalculate.
        Batches = new System.Collections.ObjectModel.ObservableCollection<ProductionBatchRow>();
        OutputLines = new System.Collections.ObjectModel.ObservableCollection<OutputLineRow>();
        AllocationLines = new System.Collections.ObjectModel.ObservableCollection<AllocationRow>();
        BalanceLines = new System.Collections.ObjectModel.ObservableCollection<BalanceLineRow>();

        ProductionDate = DateTime.Today;
        AllocationModes = _allocationModes;
        // The default mode is written to the field rather than the property, so the setter's
        // allocation pass does not run at this point, before any batch, output line or allocation
        // row exists.
        _selectedAllocationMode = _allocationModes[1];

        // Order matters: FindAllocation needs an allocation row for every batch and output pair,
        // so the matrix is built from the loaded rows before the automatic pass; that pass already
        // ends with Recalculate, so the last call recalculates a second time.
        LoadDemoData();
        BuildAllocationMatrix();
        ApplyAutomaticAllocation();
        Recalculate();
    }

    public IReadOnlyList<AllocationModeOption> AllocationModes { get; }

    public System.Collections.ObjectModel.ObservableCollection<ProductionBatchRow> Batches { get; }

    public System.Collections.ObjectModel.ObservableCollection<OutputLineRow> OutputLines { get; }

    public System.Collections.ObjectModel.ObservableCollection<AllocationRow> AllocationLines { get; }

    public System.Collections.ObjectModel.ObservableCollection<BalanceLineRow> BalanceLines { get; }

    public DateTime? ProductionDate
    {
        get => _productionDate;
        set => SetProperty(ref _productionDate, value);
    }

    public AllocationModeOption? SelectedAllocationMode
    {
        get => _selectedAllocationMode;
        set
        {
            // SetProperty returns false when the same option is chosen again, so reselecting the
            // current mode leaves the allocations untouched.
            if (!SetProperty(ref _selectedAllocationMode, value))
            {
                return;
            }

            // Choosing Manual keeps the current allocation quantities for editing; any other mode,
            // including a null selection, goes through ApplyAutomaticAllocation, which for null
            // only recalculates.
            if (value?.Mode != AllocationMode.Manual)
            {
                ApplyAutomaticAllocation();
            }
        }
    }

    public ProductionBatchRow? SelectedBatch
    {
        get => _selectedBatch;
        set => SetProperty(ref _selectedBatch, value);
    }

    public OutputLineRow? SelectedOutputLine
    {
        get => _selectedOutputLine;
        set => SetProperty(ref _selectedOutputLine, value);
    }

    public AllocationRow? SelectedAllocationLine
    {
        get => _selectedAllocationLine;
        set => SetProperty(ref _selectedAllocationLine, value);
    }

    public decimal TolerancePercent
    {
        get => _tolerancePercent;
        set
        {
            // Negative input is clamped to 0, which makes the reconciled band need a difference of
            // exactly zero and leaves the acceptable band at its 2% floor.
            var normalized = Math.Max(0m, value);
            if (SetProperty(ref _tolerancePercent, normalized))
            {
                Recalculate();
            }
        }
    }

    /// <summary>
    /// The totals below have private setters; only Recalculate assigns them, and each assignment
    /// raises change notification through SetProperty.
    /// </summary>
    public decimal TotalReceivedEggs
    {
        get => _totalReceivedEggs;
        private set => SetProperty(ref _totalReceivedEggs, value);
    }

    public decimal TotalKnownLossEggs
    {
        get => _totalKnownLossEggs;
        private set => SetProperty(ref _totalKnownLossEggs, value);
    }

    public decimal TotalUsableEggs
    {
        get => _totalUsableEggs;
        private set => SetProperty(ref _totalUsableEggs, value);
    }

    public decimal TotalOutputEggs
    {
        get => _totalOutputEggs;
        private set => SetProperty(ref _totalOutputEggs, value);
    }

    public decimal TotalAllocatedEggs
    {
        get => _totalAllocatedEggs;
        private set => SetProperty(ref _totalAllocatedEggs, value);
    }

    public decimal MassBalanceDifferenceEggs
    {
        get => _massBalanceDifferenceEggs;
        private set => SetProperty(ref _massBalanceDifferenceEggs, value);
    }

    public decimal MassBalanceDifferencePercent
    {
        get => _massBalanceDifferencePercent;
        private set => SetProperty(ref _massBalanceDifferencePercent, value);
    }

    public string OverallStatusText
    {
        get => _overallStatusText;
        private set => SetProperty(ref _overallStatusText, value);
    }

    public string OverallStatusBackground
    {
        get => _overallStatusBackground;
        private set => SetProperty(ref _overallStatusBackground, value);
    }

    public string OverallStatusForeground
    {
        get => _overallStatusForeground;
        private set => SetProperty(ref _overallStatusForeground, value);
    }

    /// <summary>
    /// Called by a batch row after its received or loss count changes. In an automatic mode the
    /// whole allocation is redone from the new usable eggs; in manual mode the allocations are kept
    /// and only totals and statuses are recalculated.
    /// </summary>
    internal void NotifyBatchQuantityChanged(ProductionBatchRow batch)
    {
        if (_isApplyingAutomaticAllocation)
        {
            return;
        }

        if (SelectedAllocationMode?.Mode != AllocationMode.Manual)
        {
            ApplyAutomaticAllocation();
            return;
        }

        Recalculate();
    }

    /// <summary>
    /// Same pattern for a changed output quantity: an automatic mode reallocates every line, manual
    /// mode only recalculates remaining quantities and statuses.
    /// </summary>
    internal void NotifyOutputQuantityChanged(OutputLineRow outputLine)
    {
        if (_isApplyingAutomaticAllocation)
        {
            return;
        }

        if (SelectedAllocationMode?.Mode != AllocationMode.Manual)
        {
            ApplyAutomaticAllocation();
            return;
        }

        Recalculate();
    }

    /// <summary>
    /// Called when an allocation quantity changes outside an automatic pass. The mode is switched
    /// to Manual by writing the field and raising the change directly, so the edited value is kept
    /// and later batch or output edits only recalculate instead of overwriting it.
    /// </summary>
    internal void NotifyAllocationQuantityChanged(AllocationRow allocation)
    {
        if (_isApplyingAutomaticAllocation)
        {
            return;
        }

        if (SelectedAllocationMode?.Mode != AllocationMode.Manual)
        {
            _selectedAllocationMode = _allocationModes.Single(x => x.Mode == AllocationMode.Manual);
            OnPropertyChanged(nameof(SelectedAllocationMode));
        }

        Recalculate();
    }

    /// <summary>
    /// Fills three batches and six output lines with fixed values dated relative to today; each row
    /// gets this view model as owner so its setters can report changes. Output lines count
    /// packages, so the first line's 42 boxes of 360 are 15,120 eggs, while loss-type lines use one
    /// egg per unit.
    /// </summary>
    private void LoadDemoData()
    {
        Batches.Clear();
        OutputLines.Clear();

        Batches.Add(new ProductionBatchRow(this)
        {
            BatchCode = "OP24-0417-01",
            TradeLotCode = "TL-240417-A",
            EggProducerCode = "1PT321",
            ProductionSystemName = "Ar livre",
            LayDate = DateTime.Today.AddDays(-6),
            BestBeforeDate = DateTime.Today.AddDays(22),
            ReceivedEggs = 16800,
            KnownLossEggs = 204
        });

        Batches.Add(new ProductionBatchRow(this)
        {
            BatchCode = "OP24-0417-02",
            TradeLotCode = "TL-240417-B",
            EggProducerCode = "2PT118",
            ProductionSystemName = "Solo",
            LayDate = DateTime.Today.AddDays(-5),
            BestBeforeDate = DateTime.Today.AddDays(23),
            ReceivedEggs = 12600,
            KnownLossEggs = 138
        });

        Batches.Add(new ProductionBatchRow(this)
        {
            BatchCode = "OP24-0417-03",
            TradeLotCode = "TL-240417-C",
            EggProducerCode = "3PT044",
            ProductionSystemName = "Gaiola",
            LayDate = DateTime.Today.AddDays(-4),
            BestBeforeDate = DateTime.Today.AddDays(24),
            ReceivedEggs = 9240,
            KnownLossEggs = 107
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-A-L-30DZ",
            ProductName = "Ovos A L - Caixa 30 dz",
            ProductType = "Final",
            EggGrade = "A",
            EggSize = "L",
            UnitsPerPackage = 360,
            Quantity = 42
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-A-M-30DZ",
            ProductName = "Ovos A M - Caixa 30 dz",
            ProductType = "Final",
            EggGrade = "A",
            EggSize = "M",
            UnitsPerPackage = 360,
            Quantity = 37
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-A-XL-20DZ",
            ProductName = "Ovos A XL - Caixa 20 dz",
            ProductType = "Final",
            EggGrade = "A",
            EggSize = "XL",
            UnitsPerPackage = 240,
            Quantity = 18
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-B-IND",
            ProductName = "Ovos B / indústria",
            ProductType = "Subprod.",
            EggGrade = "B",
            EggSize = "Mix",
            UnitsPerPackage = 1,
            Quantity = 3020
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-REJ-SUJ",
            ProductName = "Rejeitados / sujos",
            ProductType = "Rejeito",
            EggGrade = "B",
            EggSize = "Mix",
            UnitsPerPackage = 1,
            Quantity = 1010
        });

        OutputLines.Add(new OutputLineRow(this)
        {
            ProductReference = "OV-WASTE",
            ProductName = "Quebra de chão",
            ProductType = "Perda",
            EggGrade = "-",
            EggSize = "Mix",
            UnitsPerPackage = 1,
            Quantity = 360
        });

        // FirstOrDefault leaves the selection null when a collection is empty.
        SelectedBatch = Batches.FirstOrDefault();
        SelectedOutputLine = OutputLines.FirstOrDefault();
    }

    /// <summary>
    /// Creates one allocation row per batch and output line in batch-major order, 3 × 6 = 18 rows
    /// with this data. Existing rows are cleared first, so earlier quantities are dropped, and
    /// nothing is recalculated here.
    /// </summary>
    private void BuildAllocationMatrix()
    {
        AllocationLines.Clear();

        foreach (var batch in Batches)
        {
            foreach (var outputLine in OutputLines)
            {
                AllocationLines.Add(new AllocationRow(this, batch, outputLine));
            }
        }

        SelectedAllocationLine = AllocationLines.FirstOrDefault();
    }

    /// <summary>
    /// Resets every allocation row to zero and refills them with the selected strategy, then
    /// recalculates. Manual or no mode skips the reset, so typed quantities survive.
    /// </summary>
    private void ApplyAutomaticAllocation()
    {
        if (SelectedAllocationMode?.Mode is null or AllocationMode.Manual)
        {
            Recalculate();
            return;
        }

        // The finally block clears the flag even when a step throws, for example Single in
        // FindAllocation finding no row; otherwise every later notification would be ignored.
        _isApplyingAutomaticAllocation = true;

        try
        {
            // Zeroing first matters because neither strategy writes every pair: the sequential
            // pass stops once a line is covered, and the proportional pass skips batches without
            // usable eggs.
            foreach (var allocation in AllocationLines)
            {
                allocation.SetQuantityFromCalculation(0m);
            }

            switch (SelectedAllocationMode.Mode)
            {
                case AllocationMode.ProportionalByBatchUsableEggs:
                    AllocateProportionallyByUsableEggs();
                    break;

                case AllocationMode.SequentialByBatchBalance:
                    AllocateSequentiallyByBatchBalance();
                    break;
            }
        }
        finally
        {
            _isApplyingAutomaticAllocation = false;
        }

        Recalculate();
    }

    /// <summary>
    /// Splits each output line's package quantity across batches in proportion to usable eggs,
    /// rounding each share to three decimals and giving the last batch with eggs whatever is left,
    /// so shares sum exactly to Quantity. With usable 16,596, 12,462 and 9,133 of 38,191, a 42-box
    /// line becomes 18.251, 13.705 and 10.044. Shares depend only on usable eggs, not on
    /// UnitsPerPackage.
    /// </summary>
    private void AllocateProportionallyByUsableEggs()
    {
        var totalUsableEggs = Batches.Sum(x => x.UsableEggs);

        // With no usable eggs at all, every allocation keeps the zero written by
        // ApplyAutomaticAllocation, so all output lines show as unallocated.
        if (totalUsableEggs <= 0)
        {
            return;
        }

        foreach (var outputLine in OutputLines)
        {
            var remainingQuantity = outputLine.Quantity;

            // Batches with zero usable eggs are left out, so they never get a share and the
            // last-batch remainder rule applies to the last batch that has eggs.
            var positiveBatches = Batches
                .Where(x => x.UsableEggs > 0)
                .ToList();

            for (var index = 0; index < positiveBatches.Count; index++)
            {
                var batch = positiveBatches[index];
                var allocation = FindAllocation(batch, outputLine);
                var quantity = index == positiveBatches.Count - 1
                    ? remainingQuantity
                    : RoundQuantity(outputLine.Quantity * batch.UsableEggs / totalUsableEggs);

                // Clamping to what is left stops the running remainder from going negative if
                // earlier rounded shares already used it up; later batches then receive 0.
                quantity = Math.Min(quantity, remainingQuantity);
                allocation.SetQuantityFromCalculation(quantity);
                remainingQuantity -= quantity;
            }
        }
    }

    private void AllocateSequentiallyByBatchBalance()
    {
        // When every batch balance is used up, the rest of a line stays unallocated and shows as
        // still to allocate.
        var remainingByBatch = Batches.ToDictionary(x => x, x => x.UsableEggs);

        foreach (var outputLine in OutputLines)
        {
            var remainingQuantity = outputLine.Quantity;

            foreach (var batch in Batches)
            {
                if (remainingQuantity <= QuantityTolerance)
                {
                    break;
                }

                var remainingEggs = Math.Max(0m, remainingByBatch[batch]);

                if (remainingEggs <= QuantityTolerance)
                {
                    continue;
                }

                // A line whose UnitsPerPackage is not positive gets no capacity from any batch and
                // stays unallocated.
                var maxQuantityByBatch = outputLine.UnitsPerPackage <= 0
                    ? 0m
                    : remainingEggs / outputLine.UnitsPerPackage;

                // Capacity is truncated toward zero at three decimals, so allocated eggs do not
                // exceed the batch balance: 12,462 / 360 = 34.6166… becomes 34.616, not 34.617.
                // RoundQuantity then rounds the smaller of the two values to three places.
                var quantity = RoundQuantity(Math.Min(remainingQuantity, Math.Round(maxQuantityByBatch, 3, MidpointRounding.ToZero)));

                var allocation = FindAllocation(batch, outputLine);
                allocation.SetQuantityFromCalculation(quantity);

                remainingQuantity -= quantity;
                // Deducting in eggs rather than packages lets one batch balance serve lines with
                // different package sizes.
                remainingByBatch[batch] -= quantity * outputLine.UnitsPerPackage;
            }
        }
    }

    /// <summary>
    /// Matches by reference; Single throws when the pair is missing or present twice, so
    /// BuildAllocationMatrix must have run for the current batches and lines.
    /// </summary>
    private AllocationRow FindAllocation(ProductionBatchRow batch, OutputLineRow outputLine)
    {
        return AllocationLines.Single(x =>
            ReferenceEquals(x.Batch, batch) &&
            ReferenceEquals(x.OutputLine, outputLine));
    }

    /// <summary>
    /// Steps run in this order because SetOverallStatus reads RemainingQuantity and DifferenceEggs
    /// from the rows, which are only current after the per-line and per-batch sums are pushed in,
    /// and it also reads the difference percentage computed just before it.
    /// </summary>
    private void Recalculate()
    {
        foreach (var outputLine in OutputLines)
        {
            // Per-line sums are in packages (Quantity); the per-batch sums below are in eggs
            // (EggQuantity).
            var allocatedQuantity = AllocationLines
                .Where(x => ReferenceEquals(x.OutputLine, outputLine))
                .Sum(x => x.Quantity);

            outputLine.SetAllocatedQuantity(allocatedQuantity);
        }

        foreach (var batch in Batches)
        {
            var allocatedEggs = AllocationLines
                .Where(x => ReferenceEquals(x.Batch, batch))
                .Sum(x => x.EggQuantity);

            batch.SetAllocatedEggs(allocatedEggs);
        }

        foreach (var allocation in AllocationLines)
        {
            allocation.RefreshComputedProperties();
        }

        TotalReceivedEggs = Batches.Sum(x => x.ReceivedEggs);
        TotalKnownLossEggs = Batches.Sum(x => x.KnownLossEggs);
        TotalUsableEggs = Batches.Sum(x => x.UsableEggs);
        TotalOutputEggs = OutputLines.Sum(x => x.TotalEggs);
        TotalAllocatedEggs = AllocationLines.Sum(x => x.EggQuantity);

        // A positive difference means usable eggs not yet allocated, a negative one more allocated
        // than available. The percentage is a fraction: 191 left of 38,191 gives about 0.005, i.e.
        // 0.5%. Zero usable eggs yields 0 instead of dividing by zero.
        MassBalanceDifferenceEggs = TotalUsableEggs - TotalAllocatedEggs;
        MassBalanceDifferencePercent = TotalUsableEggs == 0
            ? 0
            : MassBalanceDifferenceEggs / TotalUsableEggs;

        SetOverallStatus();
        RebuildBalanceLines();
    }

    /// <summary>
    /// Picks the first matching status in priority order: any output line not fully allocated, then
    /// any over-allocated batch, then the daily difference against the tolerance bands. Batches
    /// with eggs left over are judged only through the overall percentage.
    /// </summary>
    private void SetOverallStatus()
    {
        // Output lines are flagged in either direction, short or over, measured in packages.
        var hasOutputDifference = OutputLines.Any(x => Math.Abs(x.RemainingQuantity) > QuantityTolerance);
        var hasBatchDifference = Batches.Any(x => x.DifferenceEggs < -QuantityTolerance);

        var tolerance = TolerancePercent / 100m;
        var absoluteDifferencePercent = Math.Abs(MassBalanceDifferencePercent);

        if (hasOutputDifference)
        {
            SetOverallStatus("Produtos por alocar", "#FFF8D2", "#8A6500");
            return;
        }

        if (hasBatchDifference)
        {
            SetOverallStatus("Excesso por lote", "#FFE6E6", "#8B0000");
            return;
        }

        if (absoluteDifferencePercent <= tolerance)
        {
            SetOverallStatus("Conciliado", "#E6F5E6", "#006400");
            return;
        }

        // The middle band is four times the tolerance but at least 2%: at the default 0.5% both
        // give 0.02, so differences above 0.5% and up to 2% are acceptable; at 1% it widens to 4%.
        if (absoluteDifferencePercent <= Math.Max(tolerance * 4m, 0.02m))
        {
            SetOverallStatus("Diferença aceitável", "#FFF8D2", "#8A6500");
            return;
        }

        SetOverallStatus("Diferença elevada", "#FFE6E6", "#8B0000");
    }

    private void SetOverallStatus(string text, string background, string foreground)
    {
        OverallStatusText = text;
        OverallStatusBackground = background;
        OverallStatusForeground = foreground;
    }

    /// <summary>
    /// Rebuilds the summary from the totals just computed, so it must stay after them in
    /// Recalculate.
    /// </summary>
    private void RebuildBalanceLines()
    {
        BalanceLines.Clear();

        BalanceLines.Add(BalanceLineRow.Neutral("Entrada de ovos dos lotes", TotalReceivedEggs, "ovos"));
        // Losses are negated so the first three lines read as received minus losses equals
        // available; since UsableEggs clamps each batch at zero, the available total can exceed
        // received minus losses when a batch loses more than it received.
        BalanceLines.Add(BalanceLineRow.Neutral("Perdas conhecidas antes/depois do grader", -TotalKnownLossEggs, "ovos"));
        BalanceLines.Add(BalanceLineRow.Neutral("Ovos disponíveis para conciliar", TotalUsableEggs, "ovos"));

        var outputRemainingEggs = OutputLines.Sum(x => x.RemainingEggs);
        // Lines are netted in eggs here, so this status can differ from the per-line check in
        // SetOverallStatus; a positive sum means eggs still to allocate, a negative one excess.
        var outputStatus = Math.Abs(outputRemainingEggs) <= QuantityTolerance
            ? BalanceStatus.Ok("OK")
            : outputRemainingEggs > 0
                ? BalanceStatus.Warning("Por alocar")
                : BalanceStatus.Error("Excesso");

        BalanceLines.Add(new BalanceLineRow("Produção do grader alocada", TotalAllocatedEggs, "ovos", outputRemainingEggs, outputStatus));

        // Only the tolerance itself is checked here, with no middle band: a negative difference is
        // an error, a positive one a warning.
        var massStatus = Math.Abs(MassBalanceDifferencePercent) <= TolerancePercent / 100m
            ? BalanceStatus.Ok("OK")
            : MassBalanceDifferenceEggs < 0
                ? BalanceStatus.Error("Excesso")
                : BalanceStatus.Warning("Dif.");

        BalanceLines.Add(new BalanceLineRow("Diferença diária não explicada", MassBalanceDifferenceEggs, "ovos", MassBalanceDifferencePercent, massStatus));
        // The stored fraction is scaled by 100 for display as a percentage.
        BalanceLines.Add(BalanceLineRow.Neutral("Diferença diária (%)", MassBalanceDifferencePercent * 100m, "%"));
    }

    /// <summary>
    /// Three decimals with halves rounded away from zero, e.g. 18.2515 becomes 18.252.
    /// </summary>
    private static decimal RoundQuantity(decimal quantity)
    {
        return Math.Round(quantity, 3, MidpointRounding.AwayFromZero);
    }
}

/// <summary>
/// One incoming batch: editable received and loss counts, allocated eggs pushed in by the owner's
/// Recalculate, and derived difference and status values; count setters notify the owner, which may
/// reallocate.
/// </summary>
public sealed class ProductionBatchRow : ObservableObject
{
    private readonly EggGraderMassBalanceReconciliationViewModel _owner;

    private decimal _receivedEggs;
    private decimal _knownLossEggs;
    private decimal _allocatedEggs;

    public ProductionBatchRow(EggGraderMassBalanceReconciliationViewModel owner)
    {
        _owner = owner;
    }

    public string BatchCode { get; init; } = string.Empty;

    public string TradeLotCode { get; init; } = string.Empty;

    public string EggProducerCode { get; init; } = string.Empty;

    public string ProductionSystemName { get; init; } = string.Empty;

    public DateTime LayDate { get; init; }

    public DateTime BestBeforeDate { get; init; }

    public decimal ReceivedEggs
    {
        get => _receivedEggs;
        set
        {
            // Negative input is clamped to zero; an unchanged value raises nothing and does not
            // notify the owner.
            var normalized = Math.Max(0m, value);

            if (SetProperty(ref _receivedEggs, normalized))
            {
                OnPropertyChanged(nameof(UsableEggs));
                OnPropertyChanged(nameof(DifferenceEggs));
                RefreshStatusProperties();
                // The owner is told after the value is stored and local notifications are raised,
                // so any reallocation it starts reads the updated UsableEggs.
                _owner.NotifyBatchQuantityChanged(this);
            }
        }
    }

    public decimal KnownLossEggs
    {
        get => _knownLossEggs;
        set
        {
            var normalized = Math.Max(0m, value);

            if (SetProperty(ref _knownLossEggs, normalized))
            {
                OnPropertyChanged(nameof(UsableEggs));
                OnPropertyChanged(nameof(DifferenceEggs));
                RefreshStatusProperties();
                _owner.NotifyBatchQuantityChanged(this);
            }
        }
    }

    /// <summary>
    /// Losses above receipts give 0 usable eggs rather than a negative count: 100 received and 120
    /// lost gives 0.
    /// </summary>
    public decimal UsableEggs => Math.Max(0m, ReceivedEggs - KnownLossEggs);

    public decimal AllocatedEggs => _allocatedEggs;

    /// <summary>
    /// Positive means eggs not yet allocated, negative means over-allocation; the status switches
    /// map these to "Dif." and "Excesso" with the same 0.0001 slack.
    /// </summary>
    public decimal DifferenceEggs => UsableEggs - AllocatedEggs;

    /// <summary>
    /// A fraction of usable eggs, 0 when there are none.
    /// </summary>
    public decimal DifferencePercent => UsableEggs == 0 ? 0 : DifferenceEggs / UsableEggs;

    public string StatusText => DifferenceEggs switch
    {
        < -0.0001m => "Excesso",
        > 0.0001m => "Dif.",
        _ => "OK"
    };

    public string StatusBackground => DifferenceEggs switch
    {
        < -0.0001m => "#FFE6E6",
        > 0.0001m => "#FFF8D2",
        _ => "#E6F5E6"
    };

    public string StatusForeground => DifferenceEggs switch
    {
        < -0.0001m => "#8B0000",
        > 0.0001m => "#8A6500",
        _ => "#006400"
    };

    /// <summary>
    /// Only Recalculate calls this; the public property name is passed so bindings to the read-only
    /// AllocatedEggs update, and dependents are raised only on a real change.
    /// </summary>
    internal void SetAllocatedEggs(decimal value)
    {
        if (SetProperty(ref _allocatedEggs, value, nameof(AllocatedEggs)))
        {
            OnPropertyChanged(nameof(DifferenceEggs));
            OnPropertyChanged(nameof(DifferencePercent));
            RefreshStatusProperties();
        }
    }

    private void RefreshStatusProperties()
    {
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }
}

/// <summary>
/// One graded product line counted in packages; egg figures multiply by UnitsPerPackage, and
/// AllocatedQuantity is pushed in by the owner's Recalculate.
/// </summary>
public sealed class OutputLineRow : ObservableObject
{
    private readonly EggGraderMassBalanceReconciliationViewModel _owner;

    private decimal _quantity;
    private decimal _allocatedQuantity;

    public OutputLineRow(EggGraderMassBalanceReconciliationViewModel owner)
    {
        _owner = owner;
    }

    public string ProductReference { get; init; } = string.Empty;

    public string ProductName { get; init; } = string.Empty;

    public string ProductType { get; init; } = string.Empty;

    public string EggGrade { get; init; } = string.Empty;

    public string EggSize { get; init; } = string.Empty;

    /// <summary>
    /// Init-only, so it never triggers reallocation; 0 zeroes the line's egg figures and leaves it
    /// unallocated in sequential mode.
    /// </summary>
    public decimal UnitsPerPackage { get; init; }

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            // Negative quantities are clamped to zero; an unchanged value neither refreshes nor
            // notifies the owner.
            var normalized = Math.Max(0m, value);

            if (SetProperty(ref _quantity, normalized))
            {
                RefreshComputedProperties();
                _owner.NotifyOutputQuantityChanged(this);
            }
        }
    }

    public decimal TotalEggs => Quantity * UnitsPerPackage;

    public decimal AllocatedQuantity => _allocatedQuantity;

    public decimal AllocatedEggs => AllocatedQuantity * UnitsPerPackage;

    /// <summary>
    /// Packages still to allocate; negative when allocation rows exceed the line's quantity, which
    /// the status shows as "Excesso".
    /// </summary>
    public decimal RemainingQuantity => Quantity - AllocatedQuantity;

    public decimal RemainingEggs => RemainingQuantity * UnitsPerPackage;

    public string StatusText => RemainingQuantity switch
    {
        < -0.0001m => "Excesso",
        > 0.0001m => "Por alocar",
        _ => "OK"
    };

    public string StatusBackground => RemainingQuantity switch
    {
        < -0.0001m => "#FFE6E6",
        > 0.0001m => "#FFF8D2",
        _ => "#E6F5E6"
    };

    public string StatusForeground => RemainingQuantity switch
    {
        < -0.0001m => "#8B0000",
        > 0.0001m => "#8A6500",
        _ => "#006400"
    };

    /// <summary>
    /// Receives the sum of allocation quantities for this line and refreshes derived values only
    /// when that sum changes.
    /// </summary>
    internal void SetAllocatedQuantity(decimal value)
    {
        if (SetProperty(ref _allocatedQuantity, value, nameof(AllocatedQuantity)))
        {
            RefreshComputedProperties();
        }
    }

    /// <summary>
    /// TotalEggs is included because a Quantity change uses this same refresh.
    /// </summary>
    private void RefreshComputedProperties()
    {
        OnPropertyChanged(nameof(TotalEggs));
        OnPropertyChanged(nameof(AllocatedEggs));
        OnPropertyChanged(nameof(RemainingQuantity));
        OnPropertyChanged(nameof(RemainingEggs));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }
}
