/*
 * Reconciles one production day's egg source batches against expected outputs through a grid of
 * allocation cells, keyed by source batch and by output column. The allocation commands, manual
 * cell edits reported through each cell's callback, and relevant output changes all end in
 * Recalculate. Recalculate re-sums the allocated totals, rebuilds the exception list, derives the
 * status and raises change notices for every computed figure. Bulk allocation runs inside a scope
 * that sets a shared flag, so cell callbacks skip per-cell audit entries. Closing locks all
 * batches and outputs and disables the editing commands until Reopen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// The ObservableObject base supplies SetProperty, which raises PropertyChanged only when the value
/// differs and returns whether it did. Several setters here use that return value to trigger
/// follow-up work.
/// </summary>
public sealed class ProductionReconciliationVM : ObservableObject
{
    /// <summary>
    /// True while a bulk or system allocation runs. OnCellQuantityChanged reads it to skip "Manual
    /// allocation" audit entries. It is changed only through ProgrammaticAllocationScope.
    /// </summary>
    private bool _isProgrammaticAllocation;
    private DateTime _productionDate;
    private string _packingCenterName = string.Empty;
    private string _graderName = string.Empty;
    private string _documentNumber = string.Empty;
    /// <summary>
    /// The allowed absolute mass-balance variance, as a percentage of total input. 0.50 means
    /// ±0.5%.
    /// </summary>
    private decimal _tolerancePercent = 0.50m;
    private ReconciliationStatus _status;
    private string _statusMessage = string.Empty;
    private SourceBatchViewModel? _selectedSourceBatch;
    private AllocationOutputViewModel? _selectedOutput;
    /// <summary>
    /// A fixed user name, written into every audit entry.
    /// </summary>
    private readonly string _currentUserName = "demo.operator";
    /// <summary>
    /// Each batch holds a Cells dictionary keyed by output ColumnKey. WireCells and
    /// OutputsOnCollectionChanged fill it with one cell per output.
    /// </summary>
    public ObservableCollection<SourceBatchViewModel> SourceBatches { get; } = [];
    public ObservableCollection<AllocationOutputViewModel> Outputs { get; } = [];
    /// <summary>
    /// Cleared and refilled on every Recalculate, so entries added here by other code would not
    /// survive the next recalculation.
    /// </summary>
    public ObservableCollection<ReconciliationExceptionViewModel> Exceptions { get; } = [];
    /// <summary>
    /// Holds the newest entry first, because AddAudit inserts at index 0.
    /// </summary>
    public ObservableCollection<AuditEntry> AuditEntries { get; } = [];

    public ProductionReconciliationVM()
    {
        LoadDemoDataCommand = new RelayCommand(LoadDemoData);
        // The editing commands share CanEdit, so they turn disabled once the day is closed.
        // RaiseCommandStates makes the UI query them again after status changes and
        // recalculations.
        AutoAllocateFifoCommand = new RelayCommand(AutoAllocateFifo, CanEdit);
        AutoAllocateProportionalCommand = new RelayCommand(AutoAllocateProportional, CanEdit);
        ClearAllocationsCommand = new RelayCommand(ClearAllocations, CanEdit);
        BalanceClosingWipCommand = new RelayCommand(BalanceClosingWipFromRemainingSources, CanEdit);
        ApplyDemoReasonCodesCommand = new RelayCommand(ApplyDemoReasonCodes, CanEdit);
        ToggleSelectedBatchLockCommand = new RelayCommand(ToggleSelectedBatchLock,
            () => SelectedSourceBatch != null && Status != ReconciliationStatus.Closed);
        CloseCommand = new RelayCommand(Close, () => CanClose);
        ReopenCommand = new RelayCommand(Reopen, () => Status == ReconciliationStatus.Closed);
        // Subscribed before LoadDemoData runs, so each output it adds gets a property-change
        // handler.
        Outputs.CollectionChanged += OutputsOnCollectionChanged;
        LoadDemoData();
    }

    public IRelayCommand LoadDemoDataCommand { get; }
    public IRelayCommand AutoAllocateFifoCommand { get; }
    public IRelayCommand AutoAllocateProportionalCommand { get; }
    public IRelayCommand ClearAllocationsCommand { get; }
    public IRelayCommand BalanceClosingWipCommand { get; }
    public IRelayCommand ApplyDemoReasonCodesCommand { get; }
    public IRelayCommand ToggleSelectedBatchLockCommand { get; }
    public IRelayCommand CloseCommand { get; }
    public IRelayCommand ReopenCommand { get; }

    public DateTime ProductionDate
    {
        get => _productionDate;
        set => SetProperty(ref _productionDate, value);
    }

    public string PackingCenterName
    {
        get => _packingCenterName;
        set => SetProperty(ref _packingCenterName, value);
    }

    public string GraderName
    {
        get => _graderName;
        set => SetProperty(ref _graderName, value);
    }

    public string DocumentNumber
    {
        get => _documentNumber;
        set => SetProperty(ref _documentNumber, value);
    }

    public decimal TolerancePercent
    {
        get => _tolerancePercent;
        set
        {
            // A negative value is clamped to 0, and the result is rounded to two decimals, so
            // 0.456 becomes 0.46. Recalculate runs only when the stored value actually changes.
            if (SetProperty(ref _tolerancePercent, decimal.Round(Math.Max(value, 0), 2)))
                Recalculate();
        }
    }

    public ReconciliationStatus Status
    {
        get => _status;
        private set
        {
            // StatusText depends on Status, and so do several command guards, so both are
            // refreshed only on a real change.
            if (SetProperty(ref _status, value))
            {
                OnPropertyChanged(nameof(StatusText));
                RaiseCommandStates();
            }
        }
    }

    /// <summary>
    /// Values without an explicit label fall back to the enum name.
    /// </summary>
    public string StatusText => Status switch
    {
        ReconciliationStatus.Open => "Open",
        ReconciliationStatus.InReview => "In review",
        ReconciliationStatus.ReadyToClose => "Ready to close",
        ReconciliationStatus.Closed => "Closed",
        _ => Status.ToString()
    };

    public string StatusMessage
    {
        get => _statusMessage;
        private set => SetProperty(ref _statusMessage, value);
    }

    public SourceBatchViewModel? SelectedSourceBatch
    {
        get => _selectedSourceBatch;
        set
        {
            // The lock-toggle command's CanExecute depends on a selection existing, so it is
            // re-queried whenever the selection changes.
            if (SetProperty(ref _selectedSourceBatch, value))
                ToggleSelectedBatchLockCommand.NotifyCanExecuteChanged();
        }
    }

    public AllocationOutputViewModel? SelectedOutput
    {
        get => _selectedOutput;
        set => SetProperty(ref _selectedOutput, value);
    }

    /// <summary>
    /// These figures are computed on read and never cached. Recalculate raises change notices for
    /// them explicitly, because no setter exists to do it.
    /// </summary>
    public decimal TotalInputQuantity => SourceBatches.Sum(x => x.InputQuantity);
    public decimal TotalExpectedOutputQuantity => Outputs.Sum(x => x.ExpectedQuantity);
    public decimal TotalAllocatedQuantity => SourceBatches.Sum(x => x.AllocatedQuantity);
    /// <summary>
    /// Input minus expected output. In the demo, 300,000 input minus 298,750 expected gives 1,250
    /// eggs, which is about 0.42% of input.
    /// </summary>
    public decimal TransactionVarianceQuantity => TotalInputQuantity - TotalExpectedOutputQuantity;
    public decimal TransactionVariancePercent => TotalInputQuantity == 0 ? 0 : TransactionVarianceQuantity / TotalInputQuantity * 100;
    public decimal AllocationVarianceQuantity => TotalInputQuantity - TotalAllocatedQuantity;
    public decimal AllocationVariancePercent => TotalInputQuantity == 0 ? 0 : AllocationVarianceQuantity / TotalInputQuantity * 100;
    public decimal FinishedGoodsQuantity => Outputs.Where(x => x.Category == AllocationOutputCategory.FinishedProduct).Sum(x => x.ExpectedQuantity);
    /// <summary>
    /// By-product and breakage outputs are counted together as downgrade.
    /// </summary>
    public decimal DowngradeQuantity => Outputs.Where(x => x.Category == AllocationOutputCategory.ByProduct || x.Category == AllocationOutputCategory.Breakage).Sum(x => x.ExpectedQuantity);
    public decimal WasteQuantity => Outputs.Where(x => x.Category == AllocationOutputCategory.Waste).Sum(x => x.ExpectedQuantity);
    public decimal ClosingWipQuantity => Outputs.Where(x => x.Category == AllocationOutputCategory.ClosingWip).Sum(x => x.ExpectedQuantity);
    public decimal PackOutPercent => TotalInputQuantity == 0 ? 0 : FinishedGoodsQuantity / TotalInputQuantity * 100;
    public decimal DowngradePercent => TotalInputQuantity == 0 ? 0 : DowngradeQuantity / TotalInputQuantity * 100;
    public decimal WastePercent => TotalInputQuantity == 0 ? 0 : WasteQuantity / TotalInputQuantity * 100;
    public int ErrorCount => Exceptions.Count(x => x.Severity == ReconciliationSeverity.Error);
    public int WarningCount => Exceptions.Count(x => x.Severity == ReconciliationSeverity.Warning);
    /// <summary>
    /// Uses the same test that Recalculate uses to choose ReadyToClose, plus the condition that the
    /// day is not already closed.
    /// </summary>
    public bool CanClose => Status != ReconciliationStatus.Closed && ErrorCount == 0 && Math.Abs(TransactionVariancePercent) <= TolerancePercent;

    /// <summary>
    /// Resets every collection, then fills in header fields, outputs and batches. Outputs are added
    /// while no batches exist, so the collection-change handler creates no cells at that point.
    /// WireCells then builds the full grid.
    /// </summary>
    public void LoadDemoData()
    {
        SourceBatches.Clear();
        Outputs.Clear();
        Exceptions.Clear();
        AuditEntries.Clear();

        ProductionDate = new DateTime(2026, 7, 1);
        PackingCenterName = "Packing Centre PT-01";
        GraderName = "Grader 1 - MOBA 5000";
        DocumentNumber = "GR/2026/0701";
        // This Open status is short-lived, because the final Recalculate replaces it with InReview
        // or ReadyToClose.
        Status = ReconciliationStatus.Open;
        TolerancePercent = 0.50m;

        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000001"), "FG-L-12", "Grade A Barn Large - 12 pack", AllocationOutputCategory.FinishedProduct, 96000m, "PA-L-12", "Eggs Barn A/L 12-pack", "PT01-260701-L12"));
        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000002"), "FG-M-6", "Grade A Barn Medium - 6 pack", AllocationOutputCategory.FinishedProduct, 60000m, "PA-M-6", "Eggs Barn A/M 6-pack", "PT01-260701-M6"));
        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000003"), "FG-MIX-30", "Grade A Barn Mixed - tray 30", AllocationOutputCategory.FinishedProduct, 75000m, "PA-MIX-30", "Eggs Barn A/Mixed tray 30", "PT01-260701-X30"));
        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000004"), "BREAKER", "Industry / breaker eggs", AllocationOutputCategory.ByProduct, 7300m, null, null, null) { RequiresReasonCode = true, DefaultReasonCode = "DOWNGRADE" });
        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000005"), "WASTE", "Breakage and reject waste", AllocationOutputCategory.Waste, 1450m, null, null, null) { RequiresReasonCode = true, DefaultReasonCode = "BREAKAGE" });
        Outputs.Add(new AllocationOutputViewModel(Guid.Parse("10000000-0000-0000-0000-000000000006"), "CLOSING-WIP", "Physical closing ungraded WIP", AllocationOutputCategory.ClosingWip, 59000m, null, null, null));

        SourceBatches.Add(new SourceBatchViewModel(Guid.Parse("20000000-0000-0000-0000-000000000001"), "PB-260701-001", "TL-260701-A", "FARM-A/H1", "Barn", new DateTime(2026, 6, 30), ProductionDate, 120000m));
        SourceBatches.Add(new SourceBatchViewModel(Guid.Parse("20000000-0000-0000-0000-000000000002"), "PB-260701-002", "TL-260701-B", "FARM-A/H2", "Barn", new DateTime(2026, 6, 30), ProductionDate, 100000m));
        SourceBatches.Add(new SourceBatchViewModel(Guid.Parse("20000000-0000-0000-0000-000000000003"), "PB-260701-003", "TL-260701-C", "FARM-B/H4", "Barn", new DateTime(2026, 6, 29), ProductionDate, 80000m));

        // Must run after both collections are filled; cells built here report edits to
        // OnCellQuantityChanged.
        WireCells();
        AddAudit("Load demo", "Demo production reconciliation data loaded.");
        Recalculate();
    }

    /// <summary>
    /// Fills outputs in collection order from batches in collection order, and moves to the next
    /// batch only when the current one is used up. In the demo, FG-L-12 takes 96,000 of batch 1.
    /// FG-M-6 takes the last 24,000 of batch 1 and 36,000 of batch 2. FG-MIX-30 takes 64,000 of
    /// batch 2 and 11,000 of batch 3. The remaining outputs come from batch 3, which leaves 1,250
    /// eggs unassigned.
    /// </summary>
    public void AutoAllocateFifo()
    {
        if (!CanEdit()) return;
        using var _ = ProgrammaticAllocationScope();
        // Clearing first means that each batch's available quantity starts at its full input.
        ClearAllocationsInternal(false);

        int batchIndex = 0;
        foreach (var output in Outputs)
        {
            decimal remainingOutput = output.ExpectedQuantity;
            // When the batches run out before an output is covered, the rest of that output stays
            // unallocated, and RebuildExceptions reports it.
            while (remainingOutput > 0 && batchIndex < SourceBatches.Count)
            {
                var source = SourceBatches[batchIndex];
                decimal available = source.InputQuantity - source.Cells.Values.Sum(c => c.Quantity);
                if (available <= 0)
                {
                    batchIndex++;
                    continue;
                }

                decimal quantity = Math.Min(available, remainingOutput);
                source.Cells[output.ColumnKey].SetQuantity(quantity, AllocationMethod.Fifo, false, false, changedBy: "system.fifo");
                remainingOutput -= quantity;
                // Moves to the next batch once it is empty, so the next output starts on a batch
                // that still has eggs.
                if (available - quantity <= 0) batchIndex++;
            }
        }

        AddAudit("Auto allocate FIFO", "Allocated expected outputs against source batches by production sequence.");
        Recalculate();
    }

    /// <summary>
    /// Splits each output across batches in proportion to their input. For FG-L-12 in the demo, the
    /// split is 96,000 × 120,000 / 300,000 = 38,400, then 32,000, and the last batch takes the
    /// remaining 25,600.
    /// </summary>
    public void AutoAllocateProportional()
    {
        // A zero total would make the share formula divide by zero, so in that case the method
        // does nothing.
        if (!CanEdit() || TotalInputQuantity <= 0) return;
        using var _ = ProgrammaticAllocationScope();
        ClearAllocationsInternal(false);

        foreach (var output in Outputs)
        {
            decimal remaining = output.ExpectedQuantity;
            for (int index = 0; index < SourceBatches.Count; index++)
            {
                var source = SourceBatches[index];
                // Shares are rounded to whole eggs, and the last batch takes whatever is left so
                // that rounding does not lose eggs. For WASTE, 1,450 splits as 580 and 483 (from
                // 483.33), and the last batch gets 387.
                decimal exactShare = index == SourceBatches.Count - 1
                    ? remaining
                    : decimal.Round(output.ExpectedQuantity * source.InputQuantity / TotalInputQuantity, 0, MidpointRounding.AwayFromZero);

                // A share is capped at what the batch still has unallocated and floored at zero. A
                // capped share leaves the difference with the output rather than passing it to
                // later batches.
                exactShare = Math.Min(exactShare, source.InputQuantity - source.Cells.Values.Sum(c => c.Quantity));
                exactShare = Math.Max(exactShare, 0);

                source.Cells[output.ColumnKey].SetQuantity(exactShare, AllocationMethod.Proportional, false, false, changedBy: "system.proportional");
                remaining -= exactShare;
            }
        }

        AddAudit("Auto allocate proportional", "Allocated expected outputs proportionally to source batch input quantities.");
        Recalculate();
    }

    /// <summary>
    /// Opens no scope of its own, because ClearAllocationsInternal opens one and writes the single
    /// audit entry for the whole clear.
    /// </summary>
    public void ClearAllocations()
    {
        if (!CanEdit()) return;
        ClearAllocationsInternal(true);
        Recalculate();
    }

    /// <summary>
    /// Moves every batch's unallocated eggs into the first closing-WIP output, on top of that
    /// cell's existing quantity. After the FIFO demo, this adds batch 3's 1,250 eggs.
    /// </summary>
    public void BalanceClosingWipFromRemainingSources()
    {
        if (!CanEdit()) return;
        var wip = Outputs.FirstOrDefault(x => x.Category == AllocationOutputCategory.ClosingWip);
        // Does nothing when no output has the ClosingWip category.
        if (wip == null) return;

        using var _ = ProgrammaticAllocationScope();
        decimal added = 0;
        foreach (var source in SourceBatches)
        {
            decimal remaining = source.InputQuantity - source.Cells.Values.Sum(c => c.Quantity);
            if (remaining <= 0) continue;
            var cell = source.Cells[wip.ColumnKey];
            cell.SetQuantity(cell.Quantity + remaining, AllocationMethod.SystemAdjustment, false, false, changedBy: "system.balance");
            added += remaining;
        }

        if (added > 0)
        {
            // Raises expected WIP by the amount added, which keeps expected output in step with
            // the new allocation. In the FIFO demo, WIP goes from 59,000 to 60,250, total expected
            // becomes 300,000, and the transaction variance drops to zero.
            wip.ExpectedQuantity += added;
            AddAudit("Balance WIP", $"Allocated {added:N0} remaining eggs to closing WIP and updated expected WIP quantity.");
        }
        Recalculate();
    }

    /// <summary>
    /// Fills reason codes and comments on every nonzero cell of each output that requires a reason.
    /// This clears REASON_REQUIRED errors without changing any quantity.
    /// </summary>
    public void ApplyDemoReasonCodes()
    {
        if (!CanEdit()) return;
        int count = 0;
        foreach (var output in Outputs.Where(x => x.RequiresReasonCode))
        {
            foreach (var source in SourceBatches)
            {
                var cell = source.Cells[output.ColumnKey];
                if (cell.Quantity <= 0) continue;
                // A blank default on the output falls back to "RECONCILED". Existing codes on
                // these cells are overwritten.
                cell.ReasonCode = string.IsNullOrWhiteSpace(output.DefaultReasonCode) ? "RECONCILED" : output.DefaultReasonCode!;
                cell.Comment = output.Category == AllocationOutputCategory.Waste
                    ? "Physical breakage/reject count entered during closeout."
                    : "Downgrade confirmed from production sheet.";
                count++;
            }
        }
        AddAudit("Apply reason codes", $"Applied demo reason codes to {count:N0} downgrade/waste allocation cells.");
        Recalculate();
    }

    /// <summary>
    /// Yields one row per batch and output pair, with batches outer and outputs inner. Pairs with
    /// zero quantity are dropped.
    /// </summary>
    public IReadOnlyList<AllocationExportRow> BuildAllocationExportRows()
    {
        return SourceBatches.SelectMany(source => Outputs.Select(output =>
            {
                var cell = source.Cells[output.ColumnKey];
                return new AllocationExportRow(source.ProductionBatchId, source.BatchCode, output.ColumnKey, output.Code,
                    output.Category, cell.Quantity, cell.ReasonCode, cell.AllocationMethod, cell.IsManualOverride);
            }))
            .Where(x => x.QuantityEggs != 0)
            .ToList();
    }

    /// <summary>
    /// Repeats the command's CanExecute condition as a guard.
    /// </summary>
    private void ToggleSelectedBatchLock()
    {
        if (SelectedSourceBatch == null || Status == ReconciliationStatus.Closed) return;
        SelectedSourceBatch.IsLocked = !SelectedSourceBatch.IsLocked;
        AddAudit(SelectedSourceBatch.IsLocked ? "Lock batch" : "Unlock batch", SelectedSourceBatch.BatchCode + " was " + (SelectedSourceBatch.IsLocked ? "locked" : "unlocked") + ".");
        Recalculate();
    }

    /// <summary>
    /// Locks every batch and output before switching status. The Status setter then re-queries all
    /// commands, which disables the editing ones.
    /// </summary>
    private void Close()
    {
        if (!CanClose) return;
        foreach (var source in SourceBatches) source.IsLocked = true;
        foreach (var output in Outputs) output.IsLocked = true;
        Status = ReconciliationStatus.Closed;
        AddAudit("Close reconciliation", "Production reconciliation was closed and allocations were locked.");
        Recalculate();
    }

    /// <summary>
    /// Sets InReview first, but the Recalculate that follows may move the status straight to
    /// ReadyToClose.
    /// </summary>
    private void Reopen()
    {
        foreach (var source in SourceBatches) source.IsLocked = false;
        foreach (var output in Outputs) output.IsLocked = false;
        Status = ReconciliationStatus.InReview;
        AddAudit("Reopen reconciliation", "Closed reconciliation was reopened for adjustment.");
        Recalculate();
    }

    /// <summary>
    /// Replaces each batch's cells with fresh, empty ones for every output, so any existing
    /// quantities on those batches are discarded.
    /// </summary>
    private void WireCells()
    {
        foreach (var source in SourceBatches)
        {
            source.Cells.Clear();
            foreach (var output in Outputs)
                source.Cells[output.ColumnKey] = new AllocationCellViewModel(source, output, OnCellQuantityChanged);
        }
    }

    /// <summary>
    /// Moves property-change handlers onto outputs that were added and off outputs that were
    /// removed. It then adds cells for any new output column on every batch.
    /// </summary>
    private void OutputsOnCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
            foreach (AllocationOutputViewModel output in e.OldItems)
                output.PropertyChanged -= OutputOnPropertyChanged;
        if (e.NewItems != null)
            foreach (AllocationOutputViewModel output in e.NewItems)
                output.PropertyChanged += OutputOnPropertyChanged;

        // Creates only cells that are missing, so existing quantities stay as they were.
        foreach (var source in SourceBatches)
        {
            foreach (var output in Outputs)
                if (!source.Cells.ContainsKey(output.ColumnKey))
                    source.Cells[output.ColumnKey] = new AllocationCellViewModel(source, output, OnCellQuantityChanged);
        }
        Recalculate();
    }

    /// <summary>
    /// Only expected quantity and reason-code settings affect the reconciliation, so other output
    /// changes do not trigger a recalculation.
    /// </summary>
    private void OutputOnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(AllocationOutputViewModel.ExpectedQuantity)
            or nameof(AllocationOutputViewModel.RequiresReasonCode)
            or nameof(AllocationOutputViewModel.DefaultReasonCode))
            Recalculate();
    }

    /// <summary>
    /// Passed to every cell as its change callback. An edit made outside a programmatic scope is
    /// logged as manual, with its old and new values.
    /// </summary>
    private void OnCellQuantityChanged(AllocationCellViewModel cell, decimal oldValue, decimal newValue)
    {
        if (!_isProgrammaticAllocation)
            AddAudit("Manual allocation", $"{cell.SourceBatch.BatchCode} → {cell.Output.Code}: {oldValue:N0} changed to {newValue:N0} eggs.");
        Recalculate();
    }

    /// <summary>
    /// Totals are summed first, because the exceptions and status read them. Notices are raised
    /// last, so bound views see consistent values.
    /// </summary>
    private void Recalculate()
    {
        foreach (var source in SourceBatches)
            source.AllocatedQuantity = source.Cells.Values.Sum(c => c.Quantity);
        foreach (var output in Outputs)
            output.AllocatedQuantity = SourceBatches.Sum(source => source.Cells[output.ColumnKey].Quantity);

        RebuildExceptions();
        // A closed day keeps its status. Otherwise the status flips between ReadyToClose and
        // InReview on every recalculation, which overrides an Open status.
        if (Status != ReconciliationStatus.Closed)
            Status = ErrorCount == 0 && Math.Abs(TransactionVariancePercent) <= TolerancePercent
                ? ReconciliationStatus.ReadyToClose
                : ReconciliationStatus.InReview;

        // Earlier arms take priority, so errors are reported before warnings, and the warning
        // count appears only when there are no errors.
        StatusMessage = Status switch
        {
            ReconciliationStatus.ReadyToClose => "No blocking exceptions. The day can be closed.",
            ReconciliationStatus.Closed => "The reconciliation is closed and all allocation cells are locked.",
            _ when ErrorCount > 0 => $"{ErrorCount} blocking exception(s) must be corrected before closing.",
            _ when WarningCount > 0 => $"{WarningCount} warning(s) require review.",
            _ => "Review allocations and close the production day."
        };

        OnPropertyChanged(nameof(TotalInputQuantity));
        OnPropertyChanged(nameof(TotalExpectedOutputQuantity));
        OnPropertyChanged(nameof(TotalAllocatedQuantity));
        OnPropertyChanged(nameof(TransactionVarianceQuantity));
        OnPropertyChanged(nameof(TransactionVariancePercent));
        OnPropertyChanged(nameof(AllocationVarianceQuantity));
        OnPropertyChanged(nameof(AllocationVariancePercent));
        OnPropertyChanged(nameof(FinishedGoodsQuantity));
        OnPropertyChanged(nameof(DowngradeQuantity));
        OnPropertyChanged(nameof(WasteQuantity));
        OnPropertyChanged(nameof(ClosingWipQuantity));
        OnPropertyChanged(nameof(PackOutPercent));
        OnPropertyChanged(nameof(DowngradePercent));
        OnPropertyChanged(nameof(WastePercent));
        OnPropertyChanged(nameof(ErrorCount));
        OnPropertyChanged(nameof(WarningCount));
        OnPropertyChanged(nameof(CanClose));
        RaiseCommandStates();
    }

    /// <summary>
    /// Every rule except the production-system mix and the within-tolerance variance is an error.
    /// Any error blocks closing through ErrorCount.
    /// </summary>
    private void RebuildExceptions()
    {
        Exceptions.Clear();

        foreach (var source in SourceBatches)
        {
            if (source.RemainingQuantity > 0)
                Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "SOURCE_UNALLOCATED",
                    $"{source.BatchCode} has {source.RemainingQuantity:N0} eggs not allocated to any output or closing WIP.", source.BatchCode));
            else if (source.RemainingQuantity < 0)
                Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "SOURCE_OVERALLOCATED",
                    $"{source.BatchCode} is over-allocated by {Math.Abs(source.RemainingQuantity):N0} eggs.", source.BatchCode));
        }

        foreach (var output in Outputs)
        {
            if (output.VarianceQuantity > 0)
                Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "OUTPUT_UNDERALLOCATED",
                    $"{output.Code} is under-allocated by {output.VarianceQuantity:N0} eggs against expected output.", outputCode: output.Code));
            else if (output.VarianceQuantity < 0)
                Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "OUTPUT_OVERALLOCATED",
                    $"{output.Code} is over-allocated by {Math.Abs(output.VarianceQuantity):N0} eggs against expected output.", outputCode: output.Code));

            if (output.RequiresReasonCode)
            {
                // Flags each nonzero cell with a blank reason, so one output can produce several
                // errors, one per batch.
                foreach (var cell in SourceBatches.Select(x => x.Cells[output.ColumnKey]).Where(x => x.Quantity > 0 && string.IsNullOrWhiteSpace(x.ReasonCode)))
                    Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "REASON_REQUIRED",
                        $"{cell.SourceBatch.BatchCode} → {output.Code} has {cell.Quantity:N0} eggs but no reason code.", cell.SourceBatch.BatchCode, output.Code));
            }
        }

        // A variance beyond tolerance is an error. A nonzero variance within tolerance is still
        // listed as a warning. A variance of exactly zero adds nothing.
        if (Math.Abs(TransactionVariancePercent) > TolerancePercent)
            Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Error, "TRANSACTION_VARIANCE",
                $"Mass balance variance is {TransactionVarianceQuantity:N0} eggs ({TransactionVariancePercent:N2}%), outside tolerance ±{TolerancePercent:N2}%."));
        else if (TransactionVarianceQuantity != 0)
            Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Warning, "TRANSACTION_VARIANCE_WITHIN_TOLERANCE",
                $"Mass balance variance is {TransactionVarianceQuantity:N0} eggs ({TransactionVariancePercent:N2}%), within tolerance but should be reviewed."));

        // Warns when a finished-product output draws from batches whose production-system names
        // differ, comparing the names case-insensitively.
        foreach (var output in Outputs.Where(x => x.Category == AllocationOutputCategory.FinishedProduct))
        {
            var systems = SourceBatches.Where(source => source.Cells[output.ColumnKey].Quantity > 0)
                .Select(source => source.EggProductionSystemName).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            if (systems.Count > 1)
                Exceptions.Add(new ReconciliationExceptionViewModel(ReconciliationSeverity.Warning, "PRODUCTION_SYSTEM_MIX",
                    $"{output.Code} contains multiple production systems: {string.Join(", ", systems)}.", outputCode: output.Code));
        }
    }

    /// <summary>
    /// Zeroes every cell and blanks its reason and comment. Batch locks are not checked here.
    /// </summary>
    private void ClearAllocationsInternal(bool addAudit)
    {
        // Nested inside the allocation commands' own scope; restoring the previous value keeps the
        // flag set until the outer scope ends.
        using var _ = ProgrammaticAllocationScope();
        foreach (var cell in SourceBatches.SelectMany(x => x.Cells.Values))
        {
            cell.Clear(false);
            cell.ReasonCode = string.Empty;
            cell.Comment = string.Empty;
        }
        if (addAudit) AddAudit("Clear allocations", "All editable allocation quantities were cleared.");
    }

    private bool CanEdit() => Status != ReconciliationStatus.Closed;

    /// <summary>
    /// Saves the current flag and restores it on dispose rather than setting it to false, so nested
    /// scopes do not end the outer one early.
    /// </summary>
    private IDisposable ProgrammaticAllocationScope()
    {
        bool previous = _isProgrammaticAllocation;
        _isProgrammaticAllocation = true;
        return new Scope(() => _isProgrammaticAllocation = previous);
    }

    /// <summary>
    /// Timestamps entries with the local clock and the fixed user name.
    /// </summary>
    private void AddAudit(string action, string details) =>
        AuditEntries.Insert(0, new AuditEntry(DateTimeOffset.Now, _currentUserName, action, details));

    private void RaiseCommandStates()
    {
        AutoAllocateFifoCommand.NotifyCanExecuteChanged();
        AutoAllocateProportionalCommand.NotifyCanExecuteChanged();
        ClearAllocationsCommand.NotifyCanExecuteChanged();
        BalanceClosingWipCommand.NotifyCanExecuteChanged();
        ApplyDemoReasonCodesCommand.NotifyCanExecuteChanged();
        ToggleSelectedBatchLockCommand.NotifyCanExecuteChanged();
        CloseCommand.NotifyCanExecuteChanged();
        ReopenCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// Runs the restore action once; repeated Dispose calls do nothing.
    /// </summary>
    private sealed class Scope : IDisposable
    {
        private readonly Action _dispose;
        private bool _isDisposed;
        public Scope(Action dispose) => _dispose = dispose;
        public void Dispose()
        {
            if (_isDisposed) return;
            _dispose();
            _isDisposed = true;
        }
    }
}
