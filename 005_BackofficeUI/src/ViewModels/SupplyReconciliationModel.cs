/*
 * Reconciles one supply by comparing the sorter's paper totals per category with batch
 * allocations, stock origin usage plus manual adjustments, and WMS finished output. The four
 * observed line collections attach handlers in the constructor. Added paper, adjustment and
 * allocation lines get this model as their owner, and any change to those collections runs
 * Recalculate. Recalculate pushes allocated sums into the paper lines, recomputes the totals,
 * refreshes the rows, the document impact lines and the status properties, and re-evaluates the
 * confirm command. Once IsConfirmed is set, the editing commands return early.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Contexto operacional do fornecimento: papel da classificadora, stock por origem,
/// alocação a lotes, produto acabado gerado e documentos impactados.
/// </summary>
public partial class SupplyReconciliationModel : ObservableObject
{
    /// <summary>
    /// These totals are written only by SetCalculated inside Recalculate and exposed read-only.
    /// They stay zero until the first Recalculate, which the constructor does not run.
    /// </summary>
    private int _paperTotalEggs;
    private int _paperGoodEggs;
    private int _paperDefectEggs;
    private int _allocatedEggs;
    private int _allocatedGoodEggs;
    private int _allocatedDefectEggs;
    private int _paperAllocationDifferenceEggs;
    private int _stockSourceEggs;
    private int _originDifferenceEggs;
    private int _wmsFinishedOutputEggs;
    private int _wmsBoxCount;
    private int _finishedProductDifferenceEggs;

    public string SupplyNumber { get; }
    public string SupplierCode { get; }
    public string SupplierName { get; }
    public string ProducerCode { get; }
    public string TraceCode { get; }
    public string ProductionSystem { get; }
    public DateTime LayDate { get; }
    public DateTime StartTime { get; }
    public DateTime StopTime { get; }
    public string TracksText { get; }
    public string InfeedText { get; }
    public string WmsProductionStateText { get; }

    public int PaperTotalEggs => _paperTotalEggs;
    public int PaperGoodEggs => _paperGoodEggs;
    public int PaperDefectEggs => _paperDefectEggs;
    public int AllocatedEggs => _allocatedEggs;
    public int AllocatedGoodEggs => _allocatedGoodEggs;
    public int AllocatedDefectEggs => _allocatedDefectEggs;
    public int PaperAllocationDifferenceEggs => _paperAllocationDifferenceEggs;
    public int StockSourceEggs => _stockSourceEggs;
    public int OriginDifferenceEggs => _originDifferenceEggs;
    public int WmsFinishedOutputEggs => _wmsFinishedOutputEggs;
    public int WmsBoxCount => _wmsBoxCount;
    public int FinishedProductDifferenceEggs => _finishedProductDifferenceEggs;

    /// <summary>
    /// Changing PaperReference raises HeaderText through OnPaperReferenceChanged.
    /// </summary>
    [ObservableProperty] private string _paperReference;
    [ObservableProperty] private bool _isConfirmed;
    [ObservableProperty] private string _operatorNotes = string.Empty;
    [ObservableProperty] private BatchAllocationLineModel? _selectedAllocationLine;

    public bool IsOpen => !IsConfirmed;
    /// <summary>
    /// A zero or negative paper total counts as having no paper values.
    /// </summary>
    public bool HasPaperValues => PaperTotalEggs > 0;
    /// <summary>
    /// Differences are ignored until paper values exist. For example, a paper total of 0 with 50
    /// eggs allocated gives a difference of -50 but is not blocking.
    /// </summary>
    public bool HasBlockingIssue => HasPaperValues && (PaperAllocationDifferenceEggs != 0 || OriginDifferenceEggs != 0 || FinishedProductDifferenceEggs != 0);
    /// <summary>
    /// This also serves as the CanExecute condition of ConfirmCommand, so its value only reaches
    /// the command through NotifyCanExecuteChanged.
    /// </summary>
    public bool CanConfirm => HasPaperValues && !IsConfirmed && !HasBlockingIssue;
    public string HeaderText => $"{SupplyNumber} · {PaperReference} · {SupplierName} · {ProducerCode}";
    public string PeriodText => $"{StartTime:HH:mm}-{StopTime:HH:mm}";
    public string ContextText => $"{ProductionSystem} · postura {LayDate:dd/MM/yyyy} · {TracksText} · {InfeedText}";

    public string StatusText
    {
        get
        {
            // The order of the checks sets the precedence. When several differences are nonzero,
            // only the first one matched is shown, whereas BlockingIssueText lists every nonzero
            // difference.
            if (IsConfirmed) return "Confirmado";
            if (!HasPaperValues) return "Pendente";
            if (OriginDifferenceEggs != 0) return "Falta origem";
            if (PaperAllocationDifferenceEggs != 0) return "Por alocar";
            if (FinishedProductDifferenceEggs != 0) return "Dif. produto";
            return "Balanceado";
        }
    }

    public string ShortStatusText
    {
        get
        {
            if (IsConfirmed) return "OK";
            if (!HasPaperValues) return "Pendente";
            return HasBlockingIssue ? "Dif." : "OK";
        }
    }

    public string StatusBackground
    {
        get
        {
            // Uses the same state precedence as ShortStatusText: confirmed first, then missing
            // paper values, then blocking or balanced.
            if (IsConfirmed) return "#E6EEF8";
            if (!HasPaperValues) return "#F2F2F2";
            return HasBlockingIssue ? "#FFF3CD" : "#E6F5E6";
        }
    }

    public string StatusForeground
    {
        get
        {
            if (IsConfirmed) return "#0B4A7A";
            if (!HasPaperValues) return "#555555";
            return HasBlockingIssue ? "#856404" : "#1B5E20";
        }
    }

    public string BlockingIssueText
    {
        get
        {
            if (!HasPaperValues) return "Digite os totais do papel da classificadora.";
            var items = new List<string>();
            if (PaperAllocationDifferenceEggs != 0) items.Add($"papel/alocado Δ {PaperAllocationDifferenceEggs:N0}");
            if (OriginDifferenceEggs != 0) items.Add($"origem stock Δ {OriginDifferenceEggs:N0}");
            if (FinishedProductDifferenceEggs != 0) items.Add($"produto acabado Δ {FinishedProductDifferenceEggs:N0}");
            // For example, allocation Δ 200 and origin Δ -50 join into one line separated by " ·
            // ", while no differences give "Sem diferenças.".
            return items.Count == 0 ? "Sem diferenças." : string.Join(" · ", items);
        }
    }

    public ObservableCollection<PaperCategoryLineModel> PaperLines { get; } = new();
    public ObservableCollection<StockOriginLineModel> StockOriginLines { get; } = new();
    public ObservableCollection<OriginAdjustmentLineModel> OriginAdjustments { get; } = new();
    public ObservableCollection<BatchAllocationLineModel> AllocationLines { get; } = new();
    public ObservableCollection<DocumentImpactLineModel> DocumentImpactLines { get; } = new();

    public SupplyReconciliationModel(
        string supplyNumber,
        string paperReference,
        string supplierCode,
        string supplierName,
        string producerCode,
        string traceCode,
        string productionSystem,
        DateTime layDate,
        DateTime startTime,
        DateTime stopTime,
        string tracksText,
        string infeedText,
        string wmsProductionStateText)
    {
        SupplyNumber = supplyNumber;
        PaperReference = paperReference;
        SupplierCode = supplierCode;
        SupplierName = supplierName;
        ProducerCode = producerCode;
        TraceCode = traceCode;
        ProductionSystem = productionSystem;
        LayDate = layDate;
        StartTime = startTime;
        StopTime = stopTime;
        TracksText = tracksText;
        InfeedText = infeedText;
        WmsProductionStateText = wmsProductionStateText;

        // Handlers are attached here so that every line added later gets its owner and triggers a
        // recalculation.
        PaperLines.CollectionChanged += PaperLinesChanged;
        StockOriginLines.CollectionChanged += StockOriginLinesChanged;
        OriginAdjustments.CollectionChanged += OriginAdjustmentsChanged;
        AllocationLines.CollectionChanged += AllocationLinesChanged;
        EnsureDocumentImpactLines();
    }

    private void PaperLinesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        // NewItems is null for removals and resets, so only added lines are assigned an owner.
        // Recalculate runs for every kind of change.
        if (e.NewItems != null)
        {
            foreach (var paperLine in e.NewItems.Cast<PaperCategoryLineModel>())
                paperLine.SetOwner(this);
        }
        Recalculate();
    }

    /// <summary>
    /// Stock origin lines get no owner; only their membership changes trigger a recalculation here.
    /// </summary>
    private void StockOriginLinesChanged(object? sender, NotifyCollectionChangedEventArgs e) => Recalculate();

    private void OriginAdjustmentsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems != null)
        {
            foreach (var adjustment in e.NewItems.Cast<OriginAdjustmentLineModel>())
                adjustment.SetOwner(this);
        }
        Recalculate();
    }

    private void AllocationLinesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems != null)
        {
            foreach (var row in e.NewItems.Cast<BatchAllocationLineModel>())
                row.SetOwner(this);
        }
        Recalculate();
    }

    [RelayCommand]
    public void AutoAllocate()
    {
        if (IsConfirmed) return;

        // The editable rows are snapshotted once so that every category is distributed over the
        // same rows. Clearing them first leaves only locked rows holding quantities, and
        // DistributeCategory subtracts those per category.
        var editableRows = AllocationLines.Where(x => x.IsEditable).ToList();
        foreach (var row in editableRows)
            row.ClearQuantities();

        foreach (var paperLine in PaperLines)
            DistributeCategory(paperLine.Category, paperLine.PaperEggs, editableRows);

        Recalculate();
    }

    [RelayCommand]
    private void ClearUnlocked()
    {
        if (IsConfirmed) return;
        foreach (var row in AllocationLines.Where(x => x.IsEditable))
            row.ClearQuantities();
        Recalculate();
    }

    [RelayCommand]
    private void CreateOriginAdjustmentForDifference()
    {
        // The adjustment quantity equals the current difference, so adding it brings the
        // difference to zero. For example, a paper total of 10,000 against a stock source of 9,400
        // gives +600; adding +600 raises the source to 10,000. A negative difference yields a
        // negative adjustment with the WMS overconsumption reason.
        if (IsConfirmed || OriginDifferenceEggs == 0) return;
        // Adding to OriginAdjustments fires OriginAdjustmentsChanged, which sets the owner and
        // recalculates.
        OriginAdjustments.Add(new OriginAdjustmentLineModel(
            OriginDifferenceEggs,
            OriginDifferenceEggs > 0 ? "Entrada não registada" : "Consumo a mais em WMS",
            "Rever origem antes de confirmar"));
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    private void Confirm()
    {
        // Repeats the CanExecute check in case the method is invoked outside the command binding.
        if (!CanConfirm) return;
        // Rows are locked before IsConfirmed changes, so the edit-state notifications raised by
        // OnIsConfirmedChanged already see them locked.
        foreach (var row in AllocationLines)
            row.IsLocked = true;
        IsConfirmed = true;
        Recalculate();
    }

    /// <summary>
    /// Adds each category's nonzero DifferenceEggs to the row as given, so a negative difference
    /// lowers that row's quantity. It does nothing once confirmed or when the row is locked.
    /// </summary>
    internal void ApplyRemainingPaperTo(BatchAllocationLineModel row)
    {
        if (IsConfirmed || row.IsLocked) return;
        foreach (var paperLine in PaperLines)
        {
            var diff = paperLine.DifferenceEggs;
            if (diff != 0) row.AddQuantity(paperLine.Category, diff);
        }
        Recalculate();
    }

    public void Recalculate()
    {
        // The allocated sums include locked rows and are pushed into the paper lines first, so
        // their differences are current before the totals are built.
        foreach (var line in PaperLines)
            line.SetAllocatedEggs(AllocationLines.Sum(row => row.GetQuantity(line.Category)));

        // Each step reads properties set earlier in this pass, so the order matters. For example,
        // a paper total of 12,000 with 11,400 good eggs gives 600 defect eggs, and the origin and
        // allocation differences then reuse that new total.
        SetCalculated(ref _paperTotalEggs, PaperLines.Sum(x => x.PaperEggs), nameof(PaperTotalEggs));
        SetCalculated(ref _paperGoodEggs, PaperLines.Where(x => x.IsGoodOutput).Sum(x => x.PaperEggs), nameof(PaperGoodEggs));
        SetCalculated(ref _paperDefectEggs, PaperTotalEggs - PaperGoodEggs, nameof(PaperDefectEggs));
        SetCalculated(ref _allocatedEggs, AllocationLines.Sum(x => x.TotalEggs), nameof(AllocatedEggs));
        SetCalculated(ref _allocatedGoodEggs, AllocationLines.Sum(x => x.TotalGoodEggs), nameof(AllocatedGoodEggs));
        SetCalculated(ref _allocatedDefectEggs, AllocationLines.Sum(x => x.TotalDefectEggs), nameof(AllocatedDefectEggs));
        SetCalculated(ref _paperAllocationDifferenceEggs, PaperTotalEggs - AllocatedEggs, nameof(PaperAllocationDifferenceEggs));
        // The stock source is the WMS usage plus signed adjustments, so negative adjustments
        // reduce it.
        SetCalculated(ref _stockSourceEggs, StockOriginLines.Sum(x => x.WmsUsedEggs) + OriginAdjustments.Sum(x => x.QuantityEggs), nameof(StockSourceEggs));
        SetCalculated(ref _originDifferenceEggs, PaperTotalEggs - StockSourceEggs, nameof(OriginDifferenceEggs));
        SetCalculated(ref _wmsFinishedOutputEggs, AllocationLines.Sum(x => x.WmsFinishedEggs), nameof(WmsFinishedOutputEggs));
        SetCalculated(ref _wmsBoxCount, AllocationLines.Sum(x => x.WmsBoxes), nameof(WmsBoxCount));
        // Compares allocated good eggs with WMS finished eggs. For example, 11,400 against 11,280
        // leaves a difference of 120, which blocks confirmation.
        SetCalculated(ref _finishedProductDifferenceEggs, AllocatedGoodEggs - WmsFinishedOutputEggs, nameof(FinishedProductDifferenceEggs));

        // Rows are notified after the totals so that any calculated values they show are read
        // after this pass.
        foreach (var row in AllocationLines)
            row.NotifyCalculatedProperties();

        UpdateDocumentImpactLines();
        NotifyStatusChanged();
        ConfirmCommand.NotifyCanExecuteChanged();
    }

    partial void OnPaperReferenceChanged(string value)
    {
        OnPropertyChanged(nameof(HeaderText));
    }

    /// <summary>
    /// Called from the generated IsConfirmed setter; every child line is told to refresh its edit
    /// state.
    /// </summary>
    partial void OnIsConfirmedChanged(bool value)
    {
        OnPropertyChanged(nameof(IsOpen));
        OnPropertyChanged(nameof(CanConfirm));
        NotifyStatusChanged();
        ConfirmCommand.NotifyCanExecuteChanged();

        foreach (var line in PaperLines)
            line.NotifyEditStateChanged();
        foreach (var line in AllocationLines)
            line.NotifyEditStateChanged();
        foreach (var line in OriginAdjustments)
            line.NotifyEditStateChanged();
    }

    /// <summary>
    /// Raises all state-derived properties together because they all depend on the same totals and
    /// on IsConfirmed.
    /// </summary>
    private void NotifyStatusChanged()
    {
        OnPropertyChanged(nameof(HasPaperValues));
        OnPropertyChanged(nameof(HasBlockingIssue));
        OnPropertyChanged(nameof(CanConfirm));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(ShortStatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
        OnPropertyChanged(nameof(BlockingIssueText));
    }

    /// <summary>
    /// Splits the paper quantity left after locked rows across the editable rows by the
    /// largest-remainder method, so the shares always sum to the remaining quantity. For example,
    /// 10 eggs over three equal weights give 3.333 each, so each row is floored to 3. The one
    /// leftover egg goes to the highest remainder, and ties go to the lowest BatchCode.
    /// </summary>
    private void DistributeCategory(
        EggReconciliationCategory category,
        int paperQuantity,
        IReadOnlyCollection<BatchAllocationLineModel> editableRows)
    {
        var lockedQuantity = AllocationLines.Where(x => x.IsLocked).Sum(x => x.GetQuantity(category));
        // Clamping at zero means locked rows holding more than the paper quantity produce no
        // negative shares.
        var remainingQuantity = Math.Max(0, paperQuantity - lockedQuantity);
        // Returning early leaves the editable rows at the quantities the caller cleared them to.
        if (remainingQuantity == 0 || editableRows.Count == 0) return;

        var weightTotal = editableRows.Sum(x => x.AllocationWeight);
        // When the weights sum to zero or less, each row counts as weight 1 and the divisor is the
        // row count.
        var useEqualWeight = weightTotal <= 0;
        var divisor = useEqualWeight ? editableRows.Count : weightTotal;

        var shares = editableRows
            .Select(row =>
            {
                var weight = useEqualWeight ? 1 : row.AllocationWeight;
                // Decimal arithmetic keeps the fractional parts exact for the remainder
                // comparison.
                var raw = (decimal)remainingQuantity * weight / divisor;
                var baseQuantity = (int)Math.Floor(raw);
                return new AllocationRemainder(row, baseQuantity, raw - baseQuantity);
            })
            .ToList();

        foreach (var share in shares)
            share.Row.SetQuantity(category, share.BaseQuantity);

        // The units lost to flooring, always fewer than the number of rows, each go to one row as
        // a single extra egg.
        var assigned = remainingQuantity - shares.Sum(x => x.BaseQuantity);
        foreach (var share in shares.OrderByDescending(x => x.Remainder).ThenBy(x => x.Row.BatchCode).Take(assigned))
            share.Row.AddQuantity(category, 1);
    }

    private void EnsureDocumentImpactLines()
    {
        // Creating the lines only once keeps their fixed order, which UpdateDocumentImpactLines
        // addresses by index 0 to 3.
        if (DocumentImpactLines.Count > 0) return;
        DocumentImpactLines.Add(new DocumentImpactLineModel("Produto acabado", "Linhas FinishedProduct"));
        DocumentImpactLines.Add(new DocumentImpactLineModel("Componente ovos", "Linhas EggInputComponent"));
        DocumentImpactLines.Add(new DocumentImpactLineModel("Defeitos / perdas", "ByProduct / Breakage"));
        DocumentImpactLines.Add(new DocumentImpactLineModel("Embalagem", "BOM / ProductPackaging"));
    }

    private void UpdateDocumentImpactLines()
    {
        EnsureDocumentImpactLines();
        // Index 0 is finished product, 1 egg component, 2 defects and losses, and 3 packaging,
        // matching the order they were added in.
        DocumentImpactLines[0].SetValues($"{AllocatedGoodEggs:N0} ovos bons · {WmsBoxCount:N0} caixas WMS", FinishedProductDifferenceEggs, FinishedProductDifferenceEggs == 0 ? "OK" : "Rever produto");
        DocumentImpactLines[1].SetValues($"{StockSourceEggs:N0} ovos com origem", OriginDifferenceEggs, OriginDifferenceEggs == 0 ? "OK" : "Falta origem");
        // The defect difference is paper defects minus allocated defects, and it is OK only when
        // the two are equal.
        DocumentImpactLines[2].SetValues($"{AllocatedDefectEggs:N0} ovos", PaperDefectEggs - AllocatedDefectEggs, PaperDefectEggs == AllocatedDefectEggs ? "OK" : "Rever defeitos");
        // Packaging is always shown with difference 0 and a calculated status.
        DocumentImpactLines[3].SetValues($"{WmsBoxCount:N0} caixas/etiquetas calculadas", 0, "Calculado");
    }

    private void SetCalculated(ref int field, int value, string propertyName)
    {
        // SetProperty raises PropertyChanged only when the value actually changes.
        SetProperty(ref field, value, propertyName);
    }

    /// <summary>
    /// Holds a row, its floored share and its fractional remainder for the rounding pass in
    /// DistributeCategory.
    /// </summary>
    private sealed record AllocationRemainder(BatchAllocationLineModel Row, int BaseQuantity, decimal Remainder);
}
