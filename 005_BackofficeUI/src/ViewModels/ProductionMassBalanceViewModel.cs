/*
 * Holds a demonstration mass balance between production lots and graded outputs, where allocation
 * rows split each output's quantity across lots. Recalculate is the central step: it pushes
 * allocated totals into the output, lot and allocation rows, then rebuilds the batch balance and
 * issue lists. It then raises change notifications for the summary properties computed from those
 * collections. The _isLoading flag suppresses recalculation while demo data is being added, and
 * the selected output and row filter decide which allocations are copied into
 * SelectedOutputAllocations.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// ViewModel de exemplo para validação do processo "Computação entre matérias-primas e produtos".
/// </summary>
public class ProductionMassBalanceViewModel : ObservableObject
{
    private bool _isLoading;
    private DateTime _productionDate;
    private ProductionOutputRow? _selectedOutput;
    private ToleranceOption? _selectedTolerance;
    private bool _showOnlyRowsWithQuantity;

    public ObservableCollection<ProductionLotRow> ProductionLots { get; } = [];
    public ObservableCollection<ProductionOutputRow> OutputRows { get; } = [];
    public ObservableCollection<ProductionAllocationRow> Allocations { get; } = [];
    public ObservableCollection<ProductionAllocationRow> SelectedOutputAllocations { get; } = [];
    public ObservableCollection<BatchBalanceRow> BatchBalances { get; } = [];
    public ObservableCollection<ReconciliationIssueRow> Issues { get; } = [];

    /// <summary>
    /// Each option's quantity becomes the tolerance used by IsWithinTolerance and therefore by
    /// issue detection.
    /// </summary>
    public ObservableCollection<ToleranceOption> ToleranceOptions { get; } =
    [
        new("Exata", 0m),
        new("Pequena (6 ovos)", 6m),
        new("Caixa (30 ovos)", 30m)
    ];

    public ProductionMassBalanceViewModel()
    {
        // The date is set before LoadDemoData because batch codes and start and end times are
        // built from it; the default tolerance is the second option, 6.
        _productionDate = DateTime.Today;
        _selectedTolerance = ToleranceOptions[1];
        LoadDemoData();
        // Recalculate must run after LoadDemoData has cleared _isLoading, since it returns at once
        // while that flag is set.
        SelectedOutput = OutputRows.FirstOrDefault();
        Recalculate();
    }

    public DateTime ProductionDate
    {
        get => _productionDate;
        set => SetProperty(ref _productionDate, value);
    }

    public ProductionOutputRow? SelectedOutput
    {
        get => _selectedOutput;
        set
        {
            if (SetProperty(ref _selectedOutput, value))
            {
                RefreshSelectedOutputAllocations();
                NotifySelectedOutputSummaryChanged();
            }
        }
    }

    public ToleranceOption? SelectedTolerance
    {
        get => _selectedTolerance;
        set
        {
            if (SetProperty(ref _selectedTolerance, value))
                Recalculate();
        }
    }

    public bool ShowOnlyRowsWithQuantity
    {
        get => _showOnlyRowsWithQuantity;
        set
        {
            // Only the displayed subset changes here; totals and issues do not depend on the
            // filter, so no recalculation is needed.
            if (SetProperty(ref _showOnlyRowsWithQuantity, value))
                RefreshSelectedOutputAllocations();
        }
    }

    public decimal TotalInputQuantity => ProductionLots.Sum(x => x.InputQuantity);
    public decimal TotalReportedOutputQuantity => OutputRows.Sum(x => x.ReportedQuantity);
    public decimal TotalAllocatedQuantity => Allocations.Sum(x => x.Quantity);
    /// <summary>
    /// Positive when lot input exceeds what has been allocated; it uses allocations, not the
    /// reported output totals.
    /// </summary>
    public decimal TotalVarianceQuantity => TotalInputQuantity - TotalAllocatedQuantity;

    public string SelectedOutputTitle =>
        SelectedOutput is null ? "Alocações por lote" : $"Alocações por lote - {SelectedOutput.Reference}";

    public decimal SelectedOutputReportedQuantity => SelectedOutput?.ReportedQuantity ?? 0m;
    public decimal SelectedOutputAllocatedQuantity => SelectedOutput?.AllocatedQuantity ?? 0m;
    public decimal SelectedOutputRemainingQuantity => SelectedOutput?.RemainingQuantity ?? 0m;

    /// <summary>
    /// Status depends only on whether RefreshIssues produced any rows, so a single warning switches
    /// it to Por reconciliar.
    /// </summary>
    public string OverallStatusName => Issues.Count == 0 ? "Equilibrado" : "Por reconciliar";
    public string OverallStatusBackground => Issues.Count == 0 ? "#E6F5E6" : "#FFF0DC";
    public string OverallStatusForeground => Issues.Count == 0 ? "#006400" : "#B86A00";

    /// <summary>
    /// Without a selected tolerance the comparison falls back to 0, so only an exact match counts
    /// as within tolerance.
    /// </summary>
    internal decimal ToleranceQuantity => SelectedTolerance?.Quantity ?? 0m;
    internal bool IsLoading => _isLoading;

    internal void RowChanged()
    {
        // Returns without recalculating during LoadDemoData; Recalculate also checks the same
        // flag.
        if (!_isLoading)
            Recalculate();
    }

    /// <summary>
    /// The bound is inclusive: with tolerance 6, a difference of -6 or 6 passes and 7 does not.
    /// </summary>
    internal bool IsWithinTolerance(decimal quantity)
        => Math.Abs(quantity) <= ToleranceQuantity;

    internal void Recalculate()
    {
        if (_isLoading)
            return;

        // For each output, its allocations across all lots are summed, and the total is passed on
        // together with a tolerance check of reported minus allocated.
        foreach (var output in OutputRows)
        {
            var assigned = Allocations
                .Where(x => x.OutputId == output.Id)
                .Sum(x => x.Quantity);

            output.SetCalculated(
                assigned,
                IsWithinTolerance(output.ReportedQuantity - assigned));
        }

        foreach (var lot in ProductionLots)
        {
            // Per lot, allocations are split by the output kind they point at; the list is
            // materialised once and then filtered three times.
            var assignedToLot = Allocations.Where(x => x.LotId == lot.Id).ToList();
            var finished = assignedToLot.Where(x => x.OutputKind == ProductionOutputKind.FinishedGoods).Sum(x => x.Quantity);
            var byproduct = assignedToLot.Where(x => x.OutputKind == ProductionOutputKind.Byproduct).Sum(x => x.Quantity);
            var waste = assignedToLot.Where(x => x.OutputKind == ProductionOutputKind.Waste).Sum(x => x.Quantity);
            // Assigned counts only these three kinds, so an allocation of any other kind would not
            // count toward the lot's assigned total.
            var assigned = finished + byproduct + waste;

            lot.SetCalculated(
                finished,
                byproduct,
                waste,
                assigned,
                IsWithinTolerance(lot.InputQuantity - assigned));
        }

        // Each allocation learns how much of its lot went to other outputs. In the demo data, lot
        // 001's share of OVO-M-12 is 6240, and its other outputs take 3180+660+540+600+1260 =
        // 6240.
        foreach (var allocation in Allocations)
        {
            var otherQuantity = Allocations
                .Where(x => x.LotId == allocation.LotId && x.OutputId != allocation.OutputId)
                .Sum(x => x.Quantity);

            allocation.SetCalculated(otherQuantity);
        }

        // Balances and issues are rebuilt only after every row has received its calculated values.
        // The summary notifications come last because they read Issues.Count.
        RefreshBatchBalances();
        RefreshIssues();
        NotifySummaryChanged();
    }

    private void LoadDemoData()
    {
        _isLoading = true;

        var day = ProductionDate.Date;
        // The last quantity of each lot equals the sum of its demo allocations; for the first lot,
        // 6240+3180+660+540+600+1260 = 12480.
        var lots = new[]
        {
            new ProductionLotRow(this, $"PB-{day:yyyyMMdd}-001", "PT-201", "Solo",
                day.AddHours(7).AddMinutes(15), day.AddHours(10).AddMinutes(5), 12480m),
            new ProductionLotRow(this, $"PB-{day:yyyyMMdd}-002", "PT-144", "Ar livre",
                day.AddHours(10).AddMinutes(20), day.AddHours(13).AddMinutes(10), 9360m),
            new ProductionLotRow(this, $"PB-{day:yyyyMMdd}-003", "PT-318", "Biológico",
                day.AddHours(14), day.AddHours(17).AddMinutes(35), 7860m)
        };

        foreach (var lot in lots) ProductionLots.Add(lot);

        // The second quantity of each output equals the sum of its allocations, while the first
        // differs from it; for OVO-M-12, 6240+3480+1560 = 11280.
        var outputs = new[]
        {
            new ProductionOutputRow(this, "OVO-M-12", "Ovos classe A M 12x", ProductionOutputKind.FinishedGoods, 11400m, 11280m),
            new ProductionOutputRow(this, "OVO-L-12", "Ovos classe A L 12x", ProductionOutputKind.FinishedGoods, 8160m, 8190m),
            new ProductionOutputRow(this, "OVO-S-30", "Ovos classe A S 30x", ProductionOutputKind.FinishedGoods, 4200m, 4140m),
            new ProductionOutputRow(this, "OVO-XL-6", "Ovos classe A XL 6x", ProductionOutputKind.FinishedGoods, 1740m, 1800m),
            new ProductionOutputRow(this, "IND-LIQ", "Ovo industrial líquido", ProductionOutputKind.Byproduct, 1500m, 1470m),
            new ProductionOutputRow(this, "QUEBRA", "Quebra / perdas classificadora", ProductionOutputKind.Waste, 2700m, 2820m)
        };

        foreach (var output in outputs) OutputRows.Add(output);

        AddAllocation(outputs[0], lots[0], 6240m);
        AddAllocation(outputs[0], lots[1], 3480m);
        AddAllocation(outputs[0], lots[2], 1560m);

        AddAllocation(outputs[1], lots[0], 3180m);
        AddAllocation(outputs[1], lots[1], 3060m);
        AddAllocation(outputs[1], lots[2], 1950m);

        AddAllocation(outputs[2], lots[0], 660m);
        AddAllocation(outputs[2], lots[1], 1320m);
        AddAllocation(outputs[2], lots[2], 2160m);

        AddAllocation(outputs[3], lots[0], 540m);
        AddAllocation(outputs[3], lots[1], 720m);
        AddAllocation(outputs[3], lots[2], 540m);

        AddAllocation(outputs[4], lots[0], 600m);
        AddAllocation(outputs[4], lots[1], 420m);
        AddAllocation(outputs[4], lots[2], 450m);

        AddAllocation(outputs[5], lots[0], 1260m);
        AddAllocation(outputs[5], lots[1], 360m);
        AddAllocation(outputs[5], lots[2], 1200m);

        // Cleared last, so that the constructor's Recalculate call can run.
        _isLoading = false;
    }

    private void AddAllocation(ProductionOutputRow output, ProductionLotRow lot, decimal quantity)
        => Allocations.Add(new ProductionAllocationRow(this, output, lot, quantity));

    private void RefreshBatchBalances()
    {
        // Rebuilt with fresh rows from the current lots, one per lot in the same order.
        BatchBalances.Clear();
        foreach (var lot in ProductionLots)
            BatchBalances.Add(new BatchBalanceRow(lot));
    }

    private void RefreshIssues()
    {
        // Issues are regenerated from scratch each time. Warnings come from tolerance checks and
        // errors from negative quantities; these are checked separately, so one row can yield
        // both.
        Issues.Clear();

        foreach (var output in OutputRows)
        {
            if (!IsWithinTolerance(output.RemainingQuantity))
            {
                // The sign picks the wording, and the absolute value is printed with up to six
                // decimals and no trailing zeros. A remaining quantity of -120 reads "excesso
                // alocado 120".
                var issue = output.RemainingQuantity > 0 ? "faltam alocar" : "excesso alocado";
                Issues.Add(new ReconciliationIssueRow("Aviso", "Produto", output.Reference,
                    $"{issue} {Math.Abs(output.RemainingQuantity):0.######}"));
            }

            if (output.ReportedQuantity < 0)
                Issues.Add(new ReconciliationIssueRow("Erro", "Produto", output.Reference, "quantidade reportada negativa"));
        }

        foreach (var lot in ProductionLots)
        {
            if (!IsWithinTolerance(lot.VarianceQuantity))
            {
                var issue = lot.VarianceQuantity > 0 ? "sobra por justificar" : "excesso face à entrada";
                Issues.Add(new ReconciliationIssueRow("Aviso", "Lote", lot.BatchCode,
                    $"{issue} {Math.Abs(lot.VarianceQuantity):0.######}"));
            }

            if (lot.InputQuantity < 0)
                Issues.Add(new ReconciliationIssueRow("Erro", "Lote", lot.BatchCode, "entrada negativa"));
        }

        // Negative allocations get their own error, keyed by batch code and output reference.
        foreach (var allocation in Allocations.Where(x => x.Quantity < 0))
            Issues.Add(new ReconciliationIssueRow("Erro", "Alocação", allocation.BatchCode + " / " + allocation.OutputReference,
                "quantidade negativa"));
    }

    private void RefreshSelectedOutputAllocations()
    {
        SelectedOutputAllocations.Clear();
        if (SelectedOutput is null)
            return;

        // Rows are ordered by start time, with batch code breaking ties.
        IEnumerable<ProductionAllocationRow> rows = Allocations
            .Where(x => x.OutputId == SelectedOutput.Id)
            .OrderBy(x => x.StartDateTime)
            .ThenBy(x => x.BatchCode);

        // A row is kept if it has a quantity or a nonzero AvailableForThisOutput, so rows where
        // both are zero are hidden.
        if (ShowOnlyRowsWithQuantity)
            rows = rows.Where(x => x.Quantity != 0 || x.AvailableForThisOutput != 0);

        foreach (var row in rows)
            SelectedOutputAllocations.Add(row);
    }

    /// <summary>
    /// The totals and status are computed on read and have no backing field, so these notifications
    /// are what make bindings re-read them after a recalculation.
    /// </summary>
    private void NotifySummaryChanged()
    {
        OnPropertyChanged(nameof(TotalInputQuantity));
        OnPropertyChanged(nameof(TotalReportedOutputQuantity));
        OnPropertyChanged(nameof(TotalAllocatedQuantity));
        OnPropertyChanged(nameof(TotalVarianceQuantity));
        OnPropertyChanged(nameof(OverallStatusName));
        OnPropertyChanged(nameof(OverallStatusBackground));
        OnPropertyChanged(nameof(OverallStatusForeground));
        NotifySelectedOutputSummaryChanged();
    }

    /// <summary>
    /// Also raised on its own when the selection changes, since the title and selected quantities
    /// depend on SelectedOutput.
    /// </summary>
    private void NotifySelectedOutputSummaryChanged()
    {
        OnPropertyChanged(nameof(SelectedOutputTitle));
        OnPropertyChanged(nameof(SelectedOutputReportedQuantity));
        OnPropertyChanged(nameof(SelectedOutputAllocatedQuantity));
        OnPropertyChanged(nameof(SelectedOutputRemainingQuantity));
    }
}
