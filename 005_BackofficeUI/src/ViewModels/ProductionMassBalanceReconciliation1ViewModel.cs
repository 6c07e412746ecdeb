/*
 * Reconciles egg counts for one production document: eggs fed in per batch are checked against
 * grader output lines, which are split across those batches, plus by-product and waste per batch.
 * LoadSnapshot builds batch view models and, for each output line, one allocation per batch, all
 * given RequestRecalculate as their change callback. Commands edit allocations or waste inside
 * DeferRecalculate, which holds that callback back until the outermost edit ends and then runs one
 * Recalculate. Recalculate refreshes batches, lines, totals, the validation summary and command
 * availability. Commit is enabled only while GetValidationIssues is empty, and the two Build
 * methods flatten the current state into draft records.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels;

public partial class ProductionMassBalanceReconciliation1ViewModel : ObservableObject
{
    /// <summary>
    /// Nesting depth of DeferRecalculate calls; while it is above zero, RequestRecalculate does
    /// nothing, so bulk edits do not recalculate once per changed value.
    /// </summary>
    private int _deferRecalculateCount;

    [ObservableProperty]
    private Guid _documentId;

    [ObservableProperty]
    private string _documentCode = string.Empty;

    [ObservableProperty]
    private DateTime? _selectedProductionDate;

    [ObservableProperty]
    private string _eggGraderName = string.Empty;

    [ObservableProperty]
    private string _packingCenterName = string.Empty;

    /// <summary>
    /// Allowed absolute variance in eggs, per batch and for the document total; a variance exactly
    /// equal to it still counts as within tolerance.
    /// </summary>
    [ObservableProperty]
    private decimal _toleranceEggs = 12m;

    [ObservableProperty]
    private ProductionBatchBalanceViewModel? _selectedBatch;

    [ObservableProperty]
    private OutputLineAllocationViewModel? _selectedOutputLine;

    [ObservableProperty]
    private DateTime _lastCalculatedAt = DateTime.Now;

    [ObservableProperty]
    private string _lastActionMessage = string.Empty;

    [ObservableProperty]
    private string _validationSummary = string.Empty;

    [ObservableProperty]
    private bool _isBusy;

    /// <summary>
    /// Both collections are get-only so bindings keep the same instances; LoadSnapshot clears and
    /// refills them instead of replacing them.
    /// </summary>
    public ObservableCollection<ProductionBatchBalanceViewModel> Batches { get; } = new();
    public ObservableCollection<OutputLineAllocationViewModel> OutputLines { get; } = new();

    /// <summary>
    /// The totals are computed on every read and are not observable properties, so Recalculate
    /// raises PropertyChanged for each of them by name.
    /// </summary>
    public decimal TotalInputEggs => Batches.Sum(x => x.InputEggs);
    public decimal TotalOutputEggs => OutputLines.Sum(x => x.GraderEggs);
    public decimal TotalAllocatedEggs => OutputLines.Sum(x => x.AllocatedEggs);
    /// <summary>
    /// Only positive remainders are summed, so an over-allocated line does not offset an
    /// under-allocated one here.
    /// </summary>
    public decimal TotalUnallocatedEggs => OutputLines.Sum(x => Math.Max(0m, x.RemainingEggs));
    public decimal TotalByProductEggs => Batches.Sum(x => x.ByProductEggs);
    public decimal TotalWasteEggs => Batches.Sum(x => x.WasteEggs);
    /// <summary>
    /// Worked example: 136000 input, 126000 allocated, 9800 by-product and 188 waste leave 12,
    /// which is within the default tolerance of 12.
    /// </summary>
    public decimal TotalVarianceEggs => TotalInputEggs - TotalAllocatedEggs - TotalByProductEggs - TotalWasteEggs;

    /// <summary>
    /// Returns one of two colour strings, depending on whether the total variance is within
    /// ToleranceEggs.
    /// </summary>
    public string VarianceForeground => Math.Abs(TotalVarianceEggs) <= ToleranceEggs ? "#FF166534" : "#FFB45309";

    public string OverallStatusText
    {
        get
        {
            // Checks are ordered: with no issues the status is ready; otherwise unallocated eggs
            // win over a total variance, and anything else, such as a batch outside tolerance or a
            // negative quantity, falls to the generic message.
            if (GetValidationIssues().Count == 0)
                return "Pronto a confirmar";

            if (TotalUnallocatedEggs > 0m)
                return "Por alocar";

            if (Math.Abs(TotalVarianceEggs) > ToleranceEggs)
                return "Diferença no balanço";

            return "Validar dados";
        }
    }

    /// <summary>
    /// Each status property rebuilds the issue list on every read, so all three are always
    /// consistent with one another.
    /// </summary>
    public string OverallStatusBackground => GetValidationIssues().Count == 0 ? "#FFDFF7E8" : "#FFFFF7ED";
    public string OverallStatusForeground => GetValidationIssues().Count == 0 ? "#FF166534" : "#FF9A3412";

    public ProductionMassBalanceReconciliation1ViewModel()
    {
        // Demo data is loaded on construction, so a fresh instance already holds allocated,
        // balanced rows.
        LoadDemoData();
    }

    [RelayCommand]
    private void LoadDemoData()
    {
        // Loading, allocating and loss balancing each run in their own DeferRecalculate, so each
        // one ends with a Recalculate. Loss balancing therefore reads batches that have already
        // been refreshed against the new allocations.
        var snapshot = CreateDemoSnapshot();
        LoadSnapshot(snapshot);
        AutoAllocateAllByInputCore();
        BalanceLossByInputCore();
        LastActionMessage = "Dados demo carregados e distribuídos por peso de entrada.";
        Recalculate();
    }

    public void LoadSnapshot(ProductionReconciliationSnapshot snapshot)
    {
        // The snapshot itself must not be null; its row lists are iterated as given.
        ArgumentNullException.ThrowIfNull(snapshot);

        // The whole reload is deferred, so the callbacks handed to each new row cannot trigger
        // recalculation on partial data; one Recalculate runs after both collections are complete.
        DeferRecalculate(() =>
        {
            DocumentId = snapshot.DocumentId;
            DocumentCode = snapshot.DocumentCode;
            SelectedProductionDate = snapshot.ProductionDate;
            EggGraderName = snapshot.EggGraderName;
            PackingCenterName = snapshot.PackingCenterName;

            Batches.Clear();
            OutputLines.Clear();

            foreach (var batchRow in snapshot.Batches)
            {
                var batch = new ProductionBatchBalanceViewModel(batchRow, RequestRecalculate);
                Batches.Add(batch);
            }

            foreach (var outputRow in snapshot.OutputLines)
            {
                // Every output line gets exactly one allocation per batch, in Batches order, which
                // is what the First lookups in AutoAllocateByInput rely on.
                var line = new OutputLineAllocationViewModel(snapshot.DocumentId, outputRow, RequestRecalculate);

                foreach (var batch in Batches)
                    line.BatchAllocations.Add(new BatchAllocationQuantityViewModel(line, batch, RequestRecalculate));

                OutputLines.Add(line);
            }

            // Selection moves to the first rows, or to null when the snapshot has none, which
            // disables the selection-based commands.
            SelectedBatch = Batches.FirstOrDefault();
            SelectedOutputLine = OutputLines.FirstOrDefault();
        });
    }

    [RelayCommand(CanExecute = nameof(CanAllocateSelectedLine))]
    private void AutoAllocateSelectedLineByInput()
    {
        if (SelectedOutputLine is null)
            return;

        // The selected line is read again after the deferred work for the message; allocation does
        // not change the selection.
        DeferRecalculate(() => AutoAllocateByInput(SelectedOutputLine));
        LastActionMessage = $"Linha {SelectedOutputLine.Lane} alocada por peso de entrada.";
    }

    /// <summary>
    /// Proportional allocation needs at least one batch to split across.
    /// </summary>
    private bool CanAllocateSelectedLine() => SelectedOutputLine is not null && Batches.Count > 0;

    [RelayCommand]
    private void AutoAllocateAllByInput()
    {
        AutoAllocateAllByInputCore();
        LastActionMessage = "Todas as linhas foram alocadas por peso de entrada.";
    }

    private void AutoAllocateAllByInputCore()
    {
        DeferRecalculate(() =>
        {
            foreach (var line in OutputLines)
                AutoAllocateByInput(line);
        });
    }

    [RelayCommand]
    private void BalanceLossByInput()
    {
        BalanceLossByInputCore();
        LastActionMessage = "Perdas distribuídas por lote para fechar a diferença positiva.";
    }

    /// <summary>
    /// For each batch, waste is set to whatever input is not saleable or by-product, rounded to
    /// whole eggs and floored at zero. Example: input 56000, by-product 4100 and saleable 51890.4
    /// give 9.6, stored as 10; a negative result is stored as 0.
    /// </summary>
    private void BalanceLossByInputCore()
    {
        DeferRecalculate(() =>
        {
            foreach (var batch in Batches)
            {
                var loss = batch.InputEggs - batch.SaleableEggs - batch.ByProductEggs;
                batch.WasteEggs = Math.Max(0m, Math.Round(loss, 0, MidpointRounding.AwayFromZero));
            }
        });
    }

    [RelayCommand]
    private void ClearAllocations()
    {
        // Only allocation quantities are zeroed; batch by-product and waste values stay as they
        // were.
        DeferRecalculate(() =>
        {
            foreach (var line in OutputLines)
                foreach (var alloc in line.BatchAllocations)
                    alloc.Quantity = 0m;
        });

        LastActionMessage = "Alocações limpas. Subprodutos/perdas foram mantidos.";
    }

    [RelayCommand(CanExecute = nameof(CanClearSelectedLine))]
    private void ClearSelectedLine()
    {
        if (SelectedOutputLine is null)
            return;

        DeferRecalculate(() =>
        {
            foreach (var alloc in SelectedOutputLine.BatchAllocations)
                alloc.Quantity = 0m;
        });

        LastActionMessage = $"Alocações da linha {SelectedOutputLine.Lane} limpas.";
    }

    private bool CanClearSelectedLine() => SelectedOutputLine is not null;

    [RelayCommand(CanExecute = nameof(CanAllocateRemainingToSelectedBatch))]
    private void AllocateRemainingToSelectedBatch()
    {
        if (SelectedOutputLine is null || SelectedBatch is null)
            return;

        // The allocation is matched by reference to the selected batch view model, so a batch from
        // another load does not match.
        var allocation = SelectedOutputLine.BatchAllocations.FirstOrDefault(x => ReferenceEquals(x.Batch, SelectedBatch));
        if (allocation is null)
            return;

        // The remainder can be negative when the line is over-allocated, in which case adding it
        // reduces this batch's quantity.
        var remainingQuantity = SelectedOutputLine.RemainingQuantity;

        // An exact zero check: a tiny nonzero remainder still gets applied.
        if (remainingQuantity == 0m)
        {
            LastActionMessage = "A linha selecionada já está totalmente alocada.";
            return;
        }

        // This edit is not wrapped in DeferRecalculate; the allocation was built with
        // RequestRecalculate as its callback. Example: remaining -20 on a quantity of 12 gives 0,
        // so 8 remain over-allocated.
        allocation.Quantity = Math.Max(0m, allocation.Quantity + remainingQuantity);
        LastActionMessage = $"Falta da linha {SelectedOutputLine.Lane} aplicada ao lote {SelectedBatch.BatchCode}.";
    }

    private bool CanAllocateRemainingToSelectedBatch() => SelectedOutputLine is not null && SelectedBatch is not null;

    [RelayCommand(CanExecute = nameof(CanCommit))]
    private void Commit()
    {
        // Drafts are only built and counted here; nothing is stored and no state changes apart
        // from the message.
        var allocations = BuildDocumentLineAllocationDrafts();
        var batches = BuildDocumentProductionBatchDrafts();

        // Aqui simulamos a prontidão da operação.
        LastActionMessage = $"Reconciliação validada: {allocations.Count} alocações e {batches.Count} lotes prontos para gravar.";
    }

    /// <summary>
    /// Availability is refreshed by Recalculate through NotifyCanExecuteChanged.
    /// </summary>
    private bool CanCommit() => !IsBusy && GetValidationIssues().Count == 0;

    public IReadOnlyList<DocumentLineAllocationDraft> BuildDocumentLineAllocationDrafts()
    {
        // One draft per line and batch pair with a positive quantity; zero and negative
        // allocations produce no draft. Quantity is in the line's unit, and MainUomQuantity takes
        // the allocation's egg count.
        return OutputLines
            .SelectMany(line => line.BatchAllocations
                .Where(allocation => allocation.Quantity > 0m)
                .Select(allocation => new DocumentLineAllocationDraft
                {
                    DocumentId = DocumentId,
                    DocumentLineId = line.DocumentLineId,
                    ProductionBatchId = allocation.Batch.ProductionBatchId,
                    ProductId = line.ProductId,
                    ProductPackagingId = line.ProductPackagingId,
                    UnitsPerPackage = line.UnitsPerPackage,
                    Quantity = allocation.Quantity,
                    MainUomQuantity = allocation.EggQuantity,
                    UomName = line.UomName,
                    UomAbbreviation = line.UomAbbreviation
                }))
            .ToList();
    }

    public IReadOnlyList<DocumentProductionBatchDraft> BuildDocumentProductionBatchDrafts()
    {
        // Batches with neither accounted nor input eggs above zero are left out.
        return Batches
            .Where(batch => batch.AccountedEggs > 0m || batch.InputEggs > 0m)
            .Select(batch => new DocumentProductionBatchDraft
            {
                DocumentId = DocumentId,
                ProductionBatchId = batch.ProductionBatchId,
                Quantity = batch.AccountedEggs,
                SaleableEggs = batch.SaleableEggs,
                ByProductEggs = batch.ByProductEggs,
                WasteEggs = batch.WasteEggs,
                VarianceEggs = batch.VarianceEggs
            })
            .ToList();
    }

    private void AutoAllocateByInput(OutputLineAllocationViewModel line)
    {
        // With no batches the line's allocations are left untouched, unlike the zero-input case
        // below, which clears them.
        if (Batches.Count == 0)
            return;

        var totalInput = Batches.Sum(x => x.InputEggs);
        if (totalInput <= 0m)
        {
            foreach (var x in line.BatchAllocations)
                x.Quantity = 0m;

            return;
        }

        var targetQty = line.GraderQuantity;
        var remainingTarget = targetQty;
        var totalAllocatedNow = 0m;
        var batchesOrdered = Batches.OrderByDescending(x => x.InputEggs).ToList();

        foreach (var batch in batchesOrdered)
        {
            var allocation = line.BatchAllocations.First(x => ReferenceEquals(x.Batch, batch));
            // Each batch gets the line's grader quantity in proportion to its input, then rounded.
            // Example for 640 units over inputs 56000, 48000 and 32000: 263.53, 225.88 and 150.59
            // round to 264, 226 and 151, totalling 641.
            var qty = targetQty * batch.InputEggs / totalInput;
            qty = RoundToOperationalQuantity(qty, line.UnitsPerPackage);
            allocation.Quantity = qty;
            totalAllocatedNow += qty;
        }

        // Ajuste final no lote principal para fechar a diferença de arredondamento.
        var diff = remainingTarget - totalAllocatedNow;
        if (diff != 0m)
        {
            var mainAllocation = line.BatchAllocations.OrderByDescending(x => x.Batch.InputEggs).First();
            mainAllocation.Quantity = Math.Max(0m, mainAllocation.Quantity + diff);
        }
    }

    private static decimal RoundToOperationalQuantity(decimal quantity, decimal unitsPerPackage)
    {
        // A non-positive package size keeps three decimals; any positive size rounds to whole
        // units of the line, including the size 1 used for loose units. Midpoints go away from
        // zero, so 2.5 becomes 3.
        if (unitsPerPackage <= 0m)
            return Math.Round(quantity, 3, MidpointRounding.AwayFromZero);

        // Mantém alocações operacionais sempre em caixas/tabuleiros completos.
        return Math.Round(quantity, 0, MidpointRounding.AwayFromZero);
    }

    private void RequestRecalculate()
    {
        // Called by rows when their values change and by the tolerance change handler; it is
        // suppressed during deferred work.
        if (_deferRecalculateCount > 0)
            return;

        Recalculate();
    }

    private void DeferRecalculate(Action action)
    {
        // Nested calls only change the depth, so only the outermost call recalculates.
        _deferRecalculateCount++;

        try
        {
            action();
        }
        finally
        {
            // Runs in finally, so the depth is restored and Recalculate still runs even when the
            // action throws partway, leaving partially applied edits recalculated.
            _deferRecalculateCount--;

            if (_deferRecalculateCount == 0)
                Recalculate();
        }
    }

    private void Recalculate()
    {
        var totalInput = TotalInputEggs;

        // Shares are percentages of total input; with zero or negative total input every share is
        // 0 to avoid dividing by zero. Example: 48000 of 136000 gives about 35.29.
        foreach (var batch in Batches)
            batch.SetInputSharePercent(totalInput <= 0m ? 0m : batch.InputEggs / totalInput * 100m);

        // Primeiro calculamos a linha, porque a alocação afeta as causas no lote.
        foreach (var line in OutputLines)
            line.RefreshCalculatedValues(ToleranceEggs);

        // Batches are refreshed with the output lines, after every line has been refreshed.
        foreach (var batch in Batches)
            batch.RefreshCalculatedValues(OutputLines, ToleranceEggs);

        LastCalculatedAt = DateTime.Now;
        // Computed after the row refreshes, because the issues read the rows' refreshed values.
        ValidationSummary = BuildValidationSummary();

        OnPropertyChanged(nameof(TotalInputEggs));
        OnPropertyChanged(nameof(TotalOutputEggs));
        OnPropertyChanged(nameof(TotalAllocatedEggs));
        OnPropertyChanged(nameof(TotalUnallocatedEggs));
        OnPropertyChanged(nameof(TotalByProductEggs));
        OnPropertyChanged(nameof(TotalWasteEggs));
        OnPropertyChanged(nameof(TotalVarianceEggs));
        OnPropertyChanged(nameof(VarianceForeground));
        OnPropertyChanged(nameof(OverallStatusText));
        OnPropertyChanged(nameof(OverallStatusBackground));
        OnPropertyChanged(nameof(OverallStatusForeground));

        // Commands whose availability depends on validation or selection are re-evaluated after
        // every recalculation.
        CommitCommand.NotifyCanExecuteChanged();
        AutoAllocateSelectedLineByInputCommand.NotifyCanExecuteChanged();
        ClearSelectedLineCommand.NotifyCanExecuteChanged();
        AllocateRemainingToSelectedBatchCommand.NotifyCanExecuteChanged();
    }

    private string BuildValidationSummary()
    {
        var issues = GetValidationIssues();
        if (issues.Count == 0)
            return "Sem diferenças bloqueantes. Pode confirmar e gravar as alocações.";

        // Issues are joined in check order: line remainders, batches outside tolerance, total
        // variance, then negative quantities.
        return string.Join(" | ", issues.Take(4));
    }

    private List<string> GetValidationIssues()
    {
        var issues = new List<string>();

        // A line counts as unresolved when its remainder, positive or negative, exceeds 0.0001 in
        // the line's unit.
        var bad = OutputLines.Count(x => Math.Abs(x.RemainingQuantity) > 0.0001m);
        if (bad > 0)
            issues.Add($"{bad} linha(s) com quantidade por alocar/sobre-alocada");

        // The batch check is strict, matching the total check below: a variance equal to
        // ToleranceEggs passes.
        var batchesOutside = Batches.Count(x => Math.Abs(x.VarianceEggs) > ToleranceEggs);
        if (batchesOutside > 0)
            issues.Add($"{batchesOutside} lote(s) fora da tolerância de {ToleranceEggs:N0} ovos");

        if (Math.Abs(TotalVarianceEggs) > ToleranceEggs)
            issues.Add($"diferença total {TotalVarianceEggs:N0} ovos");

        // One combined message covers negative input, waste, by-product or allocation quantities,
        // however many there are.
        if (Batches.Any(x => x.InputEggs < 0m || x.WasteEggs < 0m || x.ByProductEggs < 0m)
            || OutputLines.SelectMany(x => x.BatchAllocations).Any(x => x.Quantity < 0m))
        {
            issues.Add("existem quantidades negativas");
        }

        return issues;
    }

    private static ProductionReconciliationSnapshot CreateDemoSnapshot()
    {
        // Demo: 3 lotes, linhas em tabuleiros de 30 e um bloco em granel.
        var documentId = new Guid("8EBC7144-37D5-41DF-A1B4-05E656978A31");

        // Dates are set relative to today, so the demo always reads as current.
        return new ProductionReconciliationSnapshot
        {
            DocumentId = documentId,
            DocumentCode = "OP 2026/000128",
            ProductionDate = DateTime.Today,
            EggGraderName = "MOBA Omnia PX350",
            PackingCenterName = "Centro Embalagem Norte",
            Batches = new[]
            {
                new ProductionReconciliationBatchRow
                {
                    ProductionBatchId = new Guid("47F2743C-225C-458B-96AF-D584C8E92F01"),
                    BatchCode = "LT-260701-01",
                    TradeLotCode = "PT-1-260701-A",
                    EggProducerCode = "PT1234",
                    EggProductionSystemName = "Ar Livre",
                    LayDate = DateTime.Today.AddDays(-2),
                    BestBeforeDate = DateTime.Today.AddDays(26),
                    InputEggs = 56000m,
                    ByProductEggs = 4100m,
                    WasteEggs = 0m
                },
                new ProductionReconciliationBatchRow
                {
                    ProductionBatchId = new Guid("63B8E418-8E21-46D5-BD37-E1F95E62A5EA"),
                    BatchCode = "LT-260701-02",
                    TradeLotCode = "PT-1-260701-B",
                    EggProducerCode = "PT2237",
                    EggProductionSystemName = "Solo",
                    LayDate = DateTime.Today.AddDays(-1),
                    BestBeforeDate = DateTime.Today.AddDays(27),
                    InputEggs = 48000m,
                    ByProductEggs = 3400m,
                    WasteEggs = 0m
                },
                new ProductionReconciliationBatchRow
                {
                    ProductionBatchId = new Guid("5512B892-B89E-4DF4-B62B-532B49C05A8B"),
                    BatchCode = "LT-260701-03",
                    TradeLotCode = "PT-1-260701-C",
                    EggProducerCode = "PT3560",
                    EggProductionSystemName = "Biológico",
                    LayDate = DateTime.Today.AddDays(-1),
                    BestBeforeDate = DateTime.Today.AddDays(27),
                    InputEggs = 32000m,
                    ByProductEggs = 2300m,
                    WasteEggs = 0m
                }
            },
            OutputLines = new[]
            {
                new ProductionReconciliationOutputRow { DocumentLineId = new Guid("81B78C64-5997-4B05-A4F3-B9980AD8E975"), Lane = 1, ProductId = new Guid("0484B043-737C-467D-B0A9-D28859983156"), ProductPackagingId = new Guid("F63780E8-CF23-4C17-B1F8-312C89132E83"), ProductReference = "OV-A-XL-30", ProductName = "Ovos Classe A XL 30 un.", EggGrade = "A", EggSize = "XL", UomName = "Tabuleiro", UomAbbreviation = "tab", UnitsPerPackage = 30m, GraderQuantity = 350m, Gtin = "05612345670011" },
                new ProductionReconciliationOutputRow { DocumentLineId = new Guid("946FC14D-3FFE-4CD1-9C6E-EB7B0D31DDE9"), Lane = 2, ProductId = new Guid("F3DDC59F-BC86-4283-B22D-1F46A2987321"), ProductPackagingId = new Guid("92AB3A24-4E53-4923-911D-050E4E602421"), ProductReference = "OV-A-L-30", ProductName = "Ovos Classe A L 30 un.", EggGrade = "A", EggSize = "L", UomName = "Tabuleiro", UomAbbreviation = "tab", UnitsPerPackage = 30m, GraderQuantity = 1300m, Gtin = "05612345670028" },
                new ProductionReconciliationOutputRow { DocumentLineId = new Guid("67176C9A-66F8-44A9-A11B-C6BB1797B0E3"), Lane = 3, ProductId = new Guid("51E56A69-E94B-4A23-B4F9-F4349441D04F"), ProductPackagingId = new Guid("B402A709-CAD6-4E40-BB7A-414911A5927B"), ProductReference = "OV-A-M-30", ProductName = "Ovos Classe A M 30 un.", EggGrade = "A", EggSize = "M", UomName = "Tabuleiro", UomAbbreviation = "tab", UnitsPerPackage = 30m, GraderQuantity = 1600m, Gtin = "05612345670035" },
                new ProductionReconciliationOutputRow { DocumentLineId = new Guid("8231BC8A-2B68-4925-9890-0D3DF24A92B7"), Lane = 4, ProductId = new Guid("BD65CD26-11C5-4527-B078-C48B5448F88E"), ProductPackagingId = new Guid("A9E947B9-BC77-48CC-896C-E1C8E5F83E09"), ProductReference = "OV-A-S-30", ProductName = "Ovos Classe A S 30 un.", EggGrade = "A", EggSize = "S", UomName = "Tabuleiro", UomAbbreviation = "tab", UnitsPerPackage = 30m, GraderQuantity = 640m, Gtin = "05612345670042" },
                new ProductionReconciliationOutputRow { DocumentLineId = new Guid("BA6474B7-C19B-4D54-A6D4-E7BE69405C48"), Lane = 9, ProductId = new Guid("CB51D8E6-94D6-41F4-84DF-8896D6AD8575"), ProductPackagingId = null, ProductReference = "OV-B-MIX-GR", ProductName = "Ovos Classe B mistos granel", EggGrade = "B", EggSize = "Mix", UomName = "Unidade", UomAbbreviation = "un", UnitsPerPackage = 1m, GraderQuantity = 3000m, Gtin = "" }
            }
        };
    }

    /// <summary>
    /// Called when ToleranceEggs changes; the tolerance feeds row refreshes, colours and
    /// validation, so everything is recalculated unless a deferral is active.
    /// </summary>
    partial void OnToleranceEggsChanged(decimal oldValue, decimal newValue)
    {
        RequestRecalculate();
    }

    /// <summary>
    /// Changing selection only affects command availability, not any totals, so no recalculation is
    /// requested.
    /// </summary>
    partial void OnSelectedBatchChanged(ProductionBatchBalanceViewModel? oldValue, ProductionBatchBalanceViewModel? newValue)
    {
        AllocateRemainingToSelectedBatchCommand.NotifyCanExecuteChanged();
    }

    partial void OnSelectedOutputLineChanged(OutputLineAllocationViewModel? oldValue, OutputLineAllocationViewModel? newValue)
    {
        AutoAllocateSelectedLineByInputCommand.NotifyCanExecuteChanged();
        ClearSelectedLineCommand.NotifyCanExecuteChanged();
        AllocateRemainingToSelectedBatchCommand.NotifyCanExecuteChanged();
    }
}

/// <summary>
/// Plain input data for LoadSnapshot: header fields plus batch rows and output rows; the lists
/// default to empty arrays rather than null.
/// </summary>
public class ProductionReconciliationSnapshot
{
    public Guid DocumentId { get; set; }
    public string DocumentCode { get; set; } = string.Empty;
    public DateTime ProductionDate { get; set; }
    public string EggGraderName { get; set; } = string.Empty;
    public string PackingCenterName { get; set; } = string.Empty;
    public IReadOnlyList<ProductionReconciliationBatchRow> Batches { get; set; } = Array.Empty<ProductionReconciliationBatchRow>();
    public IReadOnlyList<ProductionReconciliationOutputRow> OutputLines { get; set; } = Array.Empty<ProductionReconciliationOutputRow>();
}

/// <summary>
/// One production batch as loaded; InputEggs, ByProductEggs and WasteEggs are egg counts.
/// </summary>
public class ProductionReconciliationBatchRow
{
    public Guid ProductionBatchId { get; set; }
    public string BatchCode { get; set; } = string.Empty;
    public string TradeLotCode { get; set; } = string.Empty;
    public string EggProducerCode { get; set; } = string.Empty;
    public string EggProductionSystemName { get; set; } = string.Empty;
    public DateTime? LayDate { get; set; }
    public DateTime? BestBeforeDate { get; set; }
    public decimal InputEggs { get; set; }
    public decimal ByProductEggs { get; set; }
    public decimal WasteEggs { get; set; }
}

/// <summary>
/// One grader output line; GraderQuantity is in the line's unit, and UnitsPerPackage decides how
/// AutoAllocateByInput rounds.
/// </summary>
public class ProductionReconciliationOutputRow
{
    public Guid DocumentLineId { get; set; }
    public int Lane { get; set; }
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public string ProductReference { get; set; } = string.Empty;
    public string ProductName { get; set; } = string.Empty;
    public string EggGrade { get; set; } = string.Empty;
    public string EggSize { get; set; } = string.Empty;
    public string UomName { get; set; } = string.Empty;
    public string UomAbbreviation { get; set; } = string.Empty;
    public decimal UnitsPerPackage { get; set; }
    public decimal GraderQuantity { get; set; }
    public string Gtin { get; set; } = string.Empty;
}

/// <summary>
/// Flattened record of one positive line-to-batch allocation, produced by
/// BuildDocumentLineAllocationDrafts.
/// </summary>
public class DocumentLineAllocationDraft
{
    public Guid DocumentId { get; set; }
    public Guid DocumentLineId { get; set; }
    public Guid ProductionBatchId { get; set; }
    public Guid ProductId { get; set; }
    public Guid? ProductPackagingId { get; set; }
    public decimal UnitsPerPackage { get; set; }
    public decimal Quantity { get; set; }
    public decimal MainUomQuantity { get; set; }
    public string UomName { get; set; } = string.Empty;
    public string UomAbbreviation { get; set; } = string.Empty;
}

/// <summary>
/// Flattened per-batch totals produced by BuildDocumentProductionBatchDrafts; Quantity carries the
/// batch's accounted eggs.
/// </summary>
public class DocumentProductionBatchDraft
{
    public Guid DocumentId { get; set; }
    public Guid ProductionBatchId { get; set; }
    public decimal Quantity { get; set; }
    public decimal SaleableEggs { get; set; }
    public decimal ByProductEggs { get; set; }
    public decimal WasteEggs { get; set; }
    public decimal VarianceEggs { get; set; }
}
