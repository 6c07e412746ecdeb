/*
 * Reconciles, in kilograms, the mass fed in by production batches against the output lines a
 * grader reports, using allocation rows that split each output across batches. Wire hooks the
 * three observed collections so that adding or removing rows, or editing a batch input, a reported
 * output or an allocation quantity, ends in Recalculate. Recalculate refreshes suggestions, writes
 * per-batch and per-output allocated sums into the rows, rebuilds the issue list against the
 * tolerance and raises notifications for the derived totals. While _isLoading or _isRecalculating
 * is set, recalculation and row handlers return early, so bulk loads and Recalculate's own row
 * updates do not re-enter it.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// Tela de reconciliação de massa entre lotes de produção, saída da classificadora/packing center e rejeições/subprodutos.
    /// </summary>
    public class ProductionMassBalanceReconciliation2VM : ObservableObject
    {
        /// <summary>
        /// Set for the whole of LoadDemoData so the many row and collection events raised while
        /// filling the collections do not each trigger a recalculation; one explicit Recalculate
        /// runs after it is cleared.
        /// </summary>
        private bool _isLoading;
        /// <summary>
        /// Re-entrancy guard: Recalculate updates row objects, which raise PropertyChanged back
        /// into this class, and while this is true those events are ignored.
        /// </summary>
        private bool _isRecalculating;

        private DateTime _processingDate;
        /// <summary>
        /// Amount in KG that a difference may reach before it counts as an issue; comparisons are
        /// strict, so with 12 a difference of exactly 12 is still accepted.
        /// </summary>
        private decimal _toleranceQuantity = 0m;

        /// <summary>
        /// Current grid selections; they are only stored and announced, and no calculation here
        /// reads them.
        /// </summary>
        private ProductionBatchReconciliationRow? _selectedBatch;
        private GraderOutputReconciliationRow? _selectedOutputLine;
        private ProductionAllocationReconciliationRow? _selectedAllocation;

        /// <summary>
        /// Header values shown with the run; they are set only from inside this class, and
        /// ProductionRunCode also labels the day-level issue row.
        /// </summary>
        private string _productionRunCode = string.Empty;
        private string _eggGraderName = string.Empty;
        private string _packingCenterName = string.Empty;

        /// <summary>
        /// Changing the date does not recalculate; here it is only used when building the sample
        /// data and the run code.
        /// </summary>
        public DateTime ProcessingDate
        {
            get => _processingDate;
            set => SetProperty(ref _processingDate, value);
        }

        public string ProductionRunCode
        {
            get => _productionRunCode;
            private set => SetProperty(ref _productionRunCode, value);
        }

        public string EggGraderName
        {
            get => _eggGraderName;
            private set => SetProperty(ref _eggGraderName, value);
        }

        public string PackingCenterName
        {
            get => _packingCenterName;
            private set => SetProperty(ref _packingCenterName, value);
        }

        /// <summary>
        /// Negative input is clamped to 0 before storing, so setting -5 stores 0. Recalculate runs
        /// only when the stored value actually changes, so setting -5 again while the value is
        /// already 0 does nothing.
        /// </summary>
        public decimal ToleranceQuantity
        {
            get => _toleranceQuantity;
            set
            {
                if (SetProperty(ref _toleranceQuantity, NormalizeQuantity(value)))
                {
                    Recalculate();
                }
            }
        }

        public ProductionBatchReconciliationRow? SelectedBatch
        {
            get => _selectedBatch;
            set => SetProperty(ref _selectedBatch, value);
        }

        public GraderOutputReconciliationRow? SelectedOutputLine
        {
            get => _selectedOutputLine;
            set => SetProperty(ref _selectedOutputLine, value);
        }

        public ProductionAllocationReconciliationRow? SelectedAllocation
        {
            get => _selectedAllocation;
            set => SetProperty(ref _selectedAllocation, value);
        }

        /// <summary>
        /// Each collection is wired in the constructor, and rows added later get a PropertyChanged
        /// handler through OnCollectionChanged.
        /// </summary>
        public ObservableCollection<ProductionBatchReconciliationRow> Batches { get; } = new();

        public ObservableCollection<GraderOutputReconciliationRow> OutputLines { get; } = new();

        public ObservableCollection<ProductionAllocationReconciliationRow> Allocations { get; } = new();

        /// <summary>
        /// Output-only list that RebuildBalanceIssues rebuilds in full; it is not wired, so
        /// clearing and refilling it never triggers Recalculate.
        /// </summary>
        public ObservableCollection<BalanceIssueReconciliationRow> BalanceIssues { get; } = new();

        /// <summary>
        /// The totals have no backing fields and are recomputed by LINQ on every read, so bindings
        /// refresh only when NotifyTotalsChanged raises their names.
        /// </summary>
        public decimal TotalInputQuantity => Batches.Sum(x => x.InputQuantity);

        public decimal TotalReportedOutputQuantity => OutputLines.Sum(x => x.ReportedQuantity);

        public decimal TotalAllocatedQuantity => Allocations.Sum(x => x.Quantity);

        /// <summary>
        /// Sum of each output's reported minus allocated quantity; a positive value means output
        /// mass still lacking a source batch.
        /// </summary>
        public decimal TotalUnallocatedOutputQuantity => OutputLines.Sum(x => x.RemainingQuantity);

        /// <summary>
        /// Sum of each batch's input minus allocated quantity; a positive value means batch mass
        /// not yet assigned to any output.
        /// </summary>
        public decimal TotalBatchBalanceQuantity => Batches.Sum(x => x.BalanceQuantity);

        /// <summary>
        /// Day-level check that ignores allocations: total input minus total reported output. In
        /// the sample data both sides total 108300, so this starts at 0.
        /// </summary>
        public decimal MassBalanceDifferenceQuantity => TotalInputQuantity - TotalReportedOutputQuantity;

        /// <summary>
        /// Severity order: a day-level difference beyond tolerance wins over batch or output
        /// allocation gaps, and the state is balanced only when neither exceeds tolerance. The
        /// sample load ends as pending allocation because the day totals match but one allocation
        /// was cut by 120.
        /// </summary>
        public string ReconciliationStateName
        {
            get
            {
                if (HasCriticalDifference())
                {
                    return "Fora de balanço";
                }

                if (HasAllocationDifference())
                {
                    return "Alocação pendente";
                }

                return "Balanceado";
            }
        }

        /// <summary>
        /// Colours are picked by matching the state name text, so renaming a label in
        /// ReconciliationStateName without updating these switches sends that state to the default
        /// colour.
        /// </summary>
        public string ReconciliationStateBackground
        {
            get
            {
                return ReconciliationStateName switch
                {
                    "Balanceado" => "#E6F5E6",
                    "Alocação pendente" => "#FFF8D2",
                    _ => "#FFE6E6",
                };
            }
        }

        public string ReconciliationStateForeground
        {
            get
            {
                return ReconciliationStateName switch
                {
                    "Balanceado" => "#006400",
                    "Alocação pendente" => "#8A6D00",
                    _ => "#8B0000",
                };
            }
        }

        /// <summary>
        /// Wiring must happen before LoadDemoData so the rows it adds receive PropertyChanged
        /// handlers through the CollectionChanged events.
        /// </summary>
        public ProductionMassBalanceReconciliation2VM()
        {
            Wire(Batches);
            Wire(OutputLines);
            Wire(Allocations);

            LoadDemoData();
        }

        /// <summary>
        /// Replaces all data with a fixed sample: three batches, eight output lines and one
        /// allocation row per batch and output pair. Everything inside the try runs with _isLoading
        /// set, and one Recalculate at the end fills allocated sums, issues and totals.
        /// </summary>
        public void LoadDemoData()
        {
            _isLoading = true;

            try
            {
                // Collections are cleared before being refilled so that repeated calls do not
                // append duplicate rows.
                Batches.Clear();
                OutputLines.Clear();
                Allocations.Clear();
                BalanceIssues.Clear();

                ProcessingDate = DateTime.Today;
                ProductionRunCode = $"GR-{ProcessingDate:yyyyMMdd}-01";
                EggGraderName = "MOBA Omnia PX350 - Linha 1";
                PackingCenterName = "Centro Embalagem 1";
                // Goes through the property setter, but the Recalculate it triggers returns at
                // once because _isLoading is set.
                ToleranceQuantity = 12m;

                // Batch input quantities total 48240 + 36180 + 23880 = 108300 KG.
                Batches.Add(new ProductionBatchReconciliationRow(
                    Guid.Parse("3d575ac0-64eb-46c6-b636-47e114411001"),
                    "PB-20260701-01",
                    "TL-260701-001",
                    "PT-1234",
                    "Solo",
                    ProcessingDate.AddDays(-2),
                    ProcessingDate.AddHours(6),
                    ProcessingDate.AddHours(9).AddMinutes(35),
                    48240m));

                Batches.Add(new ProductionBatchReconciliationRow(
                    Guid.Parse("3d575ac0-64eb-46c6-b636-47e114411002"),
                    "PB-20260701-02",
                    "TL-260701-002",
                    "PT-2281",
                    "Ar livre",
                    ProcessingDate.AddDays(-1),
                    ProcessingDate.AddHours(9).AddMinutes(40),
                    ProcessingDate.AddHours(12).AddMinutes(25),
                    36180m));

                Batches.Add(new ProductionBatchReconciliationRow(
                    Guid.Parse("3d575ac0-64eb-46c6-b636-47e114411003"),
                    "PB-20260701-03",
                    "TL-260701-003",
                    "PT-4309",
                    "Biológico",
                    ProcessingDate.AddDays(-1),
                    ProcessingDate.AddHours(12).AddMinutes(30),
                    ProcessingDate.AddHours(15).AddMinutes(10),
                    23880m));

                // The eight output quantities also total 108300 KG, matching the batch input
                // exactly.
                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440101"),
                    "A-XL-30DZ",
                    "Ovos A XL 30dz",
                    "Produto acabado",
                    "A",
                    "XL",
                    "1,2",
                    6720m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440102"),
                    "A-L-30DZ",
                    "Ovos A L 30dz",
                    "Produto acabado",
                    "A",
                    "L",
                    "3,4,5",
                    38880m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440103"),
                    "A-M-30DZ",
                    "Ovos A M 30dz",
                    "Produto acabado",
                    "A",
                    "M",
                    "6,7,8",
                    44100m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440104"),
                    "A-S-30DZ",
                    "Ovos A S 30dz",
                    "Produto acabado",
                    "A",
                    "S",
                    "9,10",
                    9360m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440105"),
                    "B-MIX",
                    "Ovos B mistos",
                    "Subproduto",
                    "B",
                    "Mix",
                    "Manual",
                    4320m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440106"),
                    "DIRTY",
                    "Sujos",
                    "Rejeição",
                    "B",
                    "Mix",
                    "Manual",
                    2160m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440107"),
                    "CRACKED",
                    "Rachados",
                    "Rejeição",
                    "B",
                    "Mix",
                    "Manual",
                    1620m));

                OutputLines.Add(new GraderOutputReconciliationRow(
                    Guid.Parse("b75e92de-2840-4f28-9d35-f774bc440108"),
                    "LOSS",
                    "Perdas / quebras",
                    "Perda",
                    "-",
                    "-",
                    "-",
                    1140m));

                // Primeira distribuição demo: por proporção de massa dos lotes.
                BuildAllocationRows(introduceDemoVariance: true);

                // Selections are set while still loading, and setting them raises only their own
                // change notifications.
                SelectedBatch = Batches.FirstOrDefault();
                SelectedOutputLine = OutputLines.FirstOrDefault();
                SelectedAllocation = Allocations.FirstOrDefault();
            }
            finally
            {
                // Cleared in finally so an exception during loading cannot leave recalculation
                // permanently disabled.
                _isLoading = false;
            }

            // Runs after the flag is cleared; this is the single calculation for the whole load.
            Recalculate();
        }

        /// <summary>
        /// Creates one allocation row for every output and batch pair, splitting each output's
        /// reported quantity in proportion to each batch's share of total input. Each batch except
        /// the last gets its share rounded to whole KG, and the last batch receives what is left,
        /// so each output's allocations add up exactly to its reported quantity. Rows are appended,
        /// so callers clear Allocations first, as LoadDemoData does.
        /// </summary>
        private void BuildAllocationRows(bool introduceDemoVariance)
        {
            var totalInput = Batches.Sum(x => x.InputQuantity);

            // With no input mass there is nothing to share out; returning here avoids a division
            // by zero and creates no rows.
            if (totalInput <= 0)
            {
                return;
            }

            foreach (var output in OutputLines)
            {
                // Running total of the rounded shares already given to earlier batches for this
                // output.
                decimal remainingRounded = 0m;

                for (var index = 0; index < Batches.Count; index++)
                {
                    var batch = Batches[index];

                    decimal suggested;

                    // The last batch takes the remainder instead of its own rounded share,
                    // absorbing all rounding drift.
                    if (index == Batches.Count - 1)
                    {
                        suggested = output.ReportedQuantity - remainingRounded;
                    }
                    else
                    {
                        // Example for the 6720 KG output: 6720 × 48240 / 108300 ≈ 2993.29 rounds
                        // to 2993, 6720 × 36180 / 108300 ≈ 2244.96 rounds to 2245, and the last
                        // batch gets 6720 − 5238 = 1482.
                        suggested = decimal.Round(
                            output.ReportedQuantity * batch.InputQuantity / totalInput,
                            0,
                            MidpointRounding.AwayFromZero);

                        remainingRounded += suggested;
                    }

                    // During LoadDemoData each add raises CollectionChanged, whose Recalculate
                    // returns early because _isLoading is set.
                    Allocations.Add(new ProductionAllocationReconciliationRow(batch, output, suggested));
                }
            }

            // Demo de divergência propositada, para a grelha de diferenças ficar já com algo útil.
            if (introduceDemoVariance)
            {
                // Looks up the allocation for one fixed batch code and output code; if either is
                // absent, nothing changes.
                var row = Allocations.FirstOrDefault(x =>
                    x.BatchCode == "PB-20260701-02" &&
                    x.OutputCode == "A-L-30DZ");

                if (row is not null)
                {
                    // Takes 120 KG off that allocation, never going below zero. With the sample
                    // numbers this leaves that output 120 KG and that batch about 120 KG
                    // unallocated, above the 12 KG tolerance, so both appear as issues.
                    row.Quantity = Math.Max(0m, row.Quantity - 120m);
                }
            }
        }

        /// <summary>
        /// Subscribes to the collection's add and remove events and to PropertyChanged on rows
        /// already in it; the constraint ensures every row type passed here raises PropertyChanged.
        /// </summary>
        private void Wire<T>(ObservableCollection<T> collection)
            where T : INotifyPropertyChanged
        {
            collection.CollectionChanged += OnCollectionChanged;

            foreach (var item in collection)
            {
                item.PropertyChanged += OnInputRowPropertyChanged;
            }
        }

        /// <summary>
        /// Keeps row subscriptions in step with collection membership: removed rows are unhooked
        /// and added rows are hooked.
        /// </summary>
        private void OnCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems is not null)
            {
                foreach (var item in e.OldItems)
                {
                    if (item is INotifyPropertyChanged notifyPropertyChanged)
                    {
                        notifyPropertyChanged.PropertyChanged -= OnInputRowPropertyChanged;
                    }
                }
            }

            if (e.NewItems is not null)
            {
                foreach (var item in e.NewItems)
                {
                    if (item is INotifyPropertyChanged notifyPropertyChanged)
                    {
                        notifyPropertyChanged.PropertyChanged += OnInputRowPropertyChanged;
                    }
                }
            }

            // Any add or remove changes the totals, so a full recalculation follows; during
            // loading or a running recalculation it returns early.
            Recalculate();
        }

        /// <summary>
        /// Filters row notifications down to the three editable quantities that feed the balance.
        /// Derived properties such as balances, statuses and colours, which the rows raise
        /// themselves, are ignored so they do not loop back.
        /// </summary>
        private void OnInputRowPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Row updates made by loading and by Recalculate are ignored here, which breaks the
            // loop between Recalculate and the rows it updates.
            if (_isLoading || _isRecalculating)
            {
                return;
            }

            if (sender is ProductionBatchReconciliationRow && e.PropertyName == nameof(ProductionBatchReconciliationRow.InputQuantity))
            {
                Recalculate();
                return;
            }

            if (sender is GraderOutputReconciliationRow && e.PropertyName == nameof(GraderOutputReconciliationRow.ReportedQuantity))
            {
                Recalculate();
                return;
            }

            if (sender is ProductionAllocationReconciliationRow && e.PropertyName == nameof(ProductionAllocationReconciliationRow.Quantity))
            {
                Recalculate();
            }
        }

        /// <summary>
        /// Single place where derived values are produced. Allocated sums must be written into
        /// batches and outputs before RebuildBalanceIssues reads their balances, and notifications
        /// are raised last so bindings read finished values.
        /// </summary>
        private void Recalculate()
        {
            if (_isLoading || _isRecalculating)
            {
                return;
            }

            // Set inside the guard and reset in finally, so an exception cannot block later
            // recalculations.
            _isRecalculating = true;

            try
            {
                var totalInput = TotalInputQuantity;

                foreach (var row in Allocations)
                {
                    // Uses the same proportional share as BuildAllocationRows but rounds it for
                    // every batch with no remainder step, so one output's suggestions may differ
                    // from its reported quantity by rounding. Only the suggestion is passed on
                    // here; Quantity is not assigned in this method.
                    var suggested = totalInput <= 0
                        ? 0m
                        : decimal.Round(row.OutputReportedQuantity * row.BatchInputQuantity / totalInput, 0, MidpointRounding.AwayFromZero);

                    row.SetSuggestedQuantity(suggested);
                    row.RefreshReferenceValues();
                }

                // Each batch's allocated total is the sum of Quantity over allocation rows whose
                // batch id matches, and a batch with no rows gets 0.
                foreach (var batch in Batches)
                {
                    batch.SetAllocatedQuantity(Allocations
                        .Where(x => x.ProductionBatchId == batch.ProductionBatchId)
                        .Sum(x => x.Quantity));
                }

                // Same aggregation by output line id; these sums keep RemainingQuantity current on
                // each output.
                foreach (var outputLine in OutputLines)
                {
                    outputLine.SetAllocatedQuantity(Allocations
                        .Where(x => x.OutputLineId == outputLine.OutputLineId)
                        .Sum(x => x.Quantity));
                }

                // Must come after both loops, because issue detection reads BalanceQuantity and
                // RemainingQuantity.
                RebuildBalanceIssues();
                NotifyTotalsChanged();
            }
            finally
            {
                _isRecalculating = false;
            }
        }

        /// <summary>
        /// Adds day, batch and output issue rows, each only when its absolute difference exceeds
        /// ToleranceQuantity, and falls back to a single OK row when none do, so the list is never
        /// empty after this runs.
        /// </summary>
        private void RebuildBalanceIssues()
        {
            BalanceIssues.Clear();

            var dayDifference = MassBalanceDifferenceQuantity;

            if (Math.Abs(dayDifference) > ToleranceQuantity)
            {
                BalanceIssues.Add(BalanceIssueReconciliationRow.Create(
                    "Dia",
                    ProductionRunCode,
                    "Entradas dos lotes não coincidem com o total reportado pela classificadora.",
                    TotalInputQuantity,
                    TotalReportedOutputQuantity,
                    dayDifference,
                    ToleranceQuantity));
            }

            // The sign picks the message: a positive balance is input not yet allocated, and a
            // negative one is more allocated than came in. With tolerance 12, a balance of -13 is
            // reported and -12 is not.
            foreach (var batch in Batches.Where(x => Math.Abs(x.BalanceQuantity) > ToleranceQuantity))
            {
                BalanceIssues.Add(BalanceIssueReconciliationRow.Create(
                    "Lote",
                    batch.BatchCode,
                    batch.BalanceQuantity > 0 ? "Quantidade do lote ainda não alocada a saídas." : "Quantidade alocada superior à entrada do lote.",
                    batch.InputQuantity,
                    batch.AllocatedQuantity,
                    batch.BalanceQuantity,
                    ToleranceQuantity));
            }

            // Same rule for outputs: a positive remaining quantity is reported mass without a
            // source batch, and a negative one is over-allocation.
            foreach (var outputLine in OutputLines.Where(x => Math.Abs(x.RemainingQuantity) > ToleranceQuantity))
            {
                BalanceIssues.Add(BalanceIssueReconciliationRow.Create(
                    "Saída",
                    outputLine.OutputCode,
                    outputLine.RemainingQuantity > 0 ? "Quantidade reportada pela classificadora ainda sem lote de origem." : "Quantidade alocada superior ao reportado pela classificadora.",
                    outputLine.ReportedQuantity,
                    outputLine.AllocatedQuantity,
                    outputLine.RemainingQuantity,
                    ToleranceQuantity));
            }

            // The OK row keeps the grid from being blank when everything is within tolerance.
            if (BalanceIssues.Count == 0)
            {
                BalanceIssues.Add(BalanceIssueReconciliationRow.Ok("Sem diferenças fora da tolerância configurada."));
            }
        }

        /// <summary>
        /// Uses the same strict comparison as the day check in RebuildBalanceIssues, so the state
        /// name and the issue list agree.
        /// </summary>
        private bool HasCriticalDifference()
        {
            return Math.Abs(MassBalanceDifferenceQuantity) > ToleranceQuantity;
        }

        /// <summary>
        /// Mirrors the batch and output checks in RebuildBalanceIssues and returns true if any
        /// single row exceeds tolerance.
        /// </summary>
        private bool HasAllocationDifference()
        {
            return Batches.Any(x => Math.Abs(x.BalanceQuantity) > ToleranceQuantity)
                   || OutputLines.Any(x => Math.Abs(x.RemainingQuantity) > ToleranceQuantity);
        }

        /// <summary>
        /// Needed because the totals and state properties are computed and have no setters to raise
        /// notifications; the colours are included because they derive from the state name.
        /// </summary>
        private void NotifyTotalsChanged()
        {
            OnPropertyChanged(nameof(TotalInputQuantity));
            OnPropertyChanged(nameof(TotalReportedOutputQuantity));
            OnPropertyChanged(nameof(TotalAllocatedQuantity));
            OnPropertyChanged(nameof(TotalUnallocatedOutputQuantity));
            OnPropertyChanged(nameof(TotalBatchBalanceQuantity));
            OnPropertyChanged(nameof(MassBalanceDifferenceQuantity));
            OnPropertyChanged(nameof(ReconciliationStateName));
            OnPropertyChanged(nameof(ReconciliationStateBackground));
            OnPropertyChanged(nameof(ReconciliationStateForeground));
        }

        /// <summary>
        /// Clamps negative quantities to zero and passes zero and positive values through
        /// unchanged.
        /// </summary>
        private static decimal NormalizeQuantity(decimal value)
        {
            return value < 0 ? 0 : value;
        }
    }

    /// <summary>
    /// Linha de lote no dia, em KG.
    /// </summary>
    public sealed class ProductionBatchReconciliationRow : ObservableObject
    {
        /// <summary>
        /// Stored in fields because the public setter clamps the input, and the allocated value is
        /// written only through SetAllocatedQuantity.
        /// </summary>
        private decimal _inputQuantity;
        private decimal _allocatedQuantity;

        /// <summary>
        /// The constructor stores inputQuantity as given and raises no notification; only the
        /// InputQuantity setter clamps negatives.
        /// </summary>
        public ProductionBatchReconciliationRow(
            Guid productionBatchId,
            string batchCode,
            string tradeLotCode,
            string eggProducerCode,
            string eggProductionSystemName,
            DateTime layDate,
            DateTime startDateTime,
            DateTime? endDateTime,
            decimal inputQuantity)
        {
            ProductionBatchId = productionBatchId;
            BatchCode = batchCode;
            TradeLotCode = tradeLotCode;
            EggProducerCode = eggProducerCode;
            EggProductionSystemName = eggProductionSystemName;
            LayDate = layDate;
            StartDateTime = startDateTime;
            EndDateTime = endDateTime;
            _inputQuantity = inputQuantity;
        }

        public Guid ProductionBatchId { get; }

        public string BatchCode { get; }

        public string TradeLotCode { get; }

        public string EggProducerCode { get; }

        public string EggProductionSystemName { get; }

        public DateTime LayDate { get; }

        public DateTime StartDateTime { get; }

        public DateTime? EndDateTime { get; }

        /// <summary>
        /// Massa de entrada do lote, em KG.
        /// </summary>
        public decimal InputQuantity
        {
            get => _inputQuantity;
            set
            {
                if (SetProperty(ref _inputQuantity, NormalizeQuantity(value)))
                {
                    RaiseCalculatedProperties();
                }
            }
        }

        public decimal AllocatedQuantity => _allocatedQuantity;

        /// <summary>
        /// Positive means mass still to allocate and negative means over-allocated; for example,
        /// input 36180 with 36060 allocated gives 120.
        /// </summary>
        public decimal BalanceQuantity => InputQuantity - AllocatedQuantity;

        /// <summary>
        /// Status text and colours follow the sign of BalanceQuantity and treat zero as OK; any
        /// difference counts here, whatever the view model's tolerance.
        /// </summary>
        public string BalanceStatusName
        {
            get
            {
                if (BalanceQuantity > 0)
                {
                    return "Por alocar";
                }

                if (BalanceQuantity < 0)
                {
                    return "Excesso";
                }

                return "OK";
            }
        }

        public string BalanceBackground
        {
            get
            {
                if (BalanceQuantity > 0)
                {
                    return "#FFF8D2";
                }

                if (BalanceQuantity < 0)
                {
                    return "#FFE6E6";
                }

                return "#E6F5E6";
            }
        }

        public string BalanceForeground
        {
            get
            {
                if (BalanceQuantity > 0)
                {
                    return "#8A6D00";
                }

                if (BalanceQuantity < 0)
                {
                    return "#8B0000";
                }

                return "#006400";
            }
        }

        /// <summary>
        /// Internal so that the view model's Recalculate can set it. The property name is passed
        /// explicitly because the caller member name would be this method's own, and the value is
        /// stored without clamping.
        /// </summary>
        internal void SetAllocatedQuantity(decimal value)
        {
            if (SetProperty(ref _allocatedQuantity, value, nameof(AllocatedQuantity)))
            {
                RaiseCalculatedProperties();
            }
        }

        /// <summary>
        /// Raised whenever either operand of BalanceQuantity changes, because these properties are
        /// computed and have no setters of their own.
        /// </summary>
        private void RaiseCalculatedProperties()
        {
            OnPropertyChanged(nameof(BalanceQuantity));
            OnPropertyChanged(nameof(BalanceStatusName));
            OnPropertyChanged(nameof(BalanceBackground));
            OnPropertyChanged(nameof(BalanceForeground));
        }

        private static decimal NormalizeQuantity(decimal value)
        {
            return value < 0 ? 0 : value;
        }
    }

    /// <summary>
    /// Linha de saída / rejeição / subproduto reportada pela classificadora/packing center, em KG.
    /// </summary>
    public sealed class GraderOutputReconciliationRow : ObservableObject
    {
        /// <summary>
        /// The reported quantity is editable and clamped; the allocated quantity is written only by
        /// the view model through SetAllocatedQuantity.
        /// </summary>
        private decimal _reportedQuantity;
        private decimal _allocatedQuantity;

        public GraderOutputReconciliationRow(
            Guid outputLineId,
            string outputCode,
            string productName,
            string categoryName,
            string? eggGradeCode,
            string? eggSizeCode,
            string lanesText,
            decimal reportedQuantity)
        {
            OutputLineId = outputLineId;
            OutputCode = outputCode;
            ProductName = productName;
            CategoryName = categoryName;
            EggGradeCode = eggGradeCode;
            EggSizeCode = eggSizeCode;
            LanesText = lanesText;
            _reportedQuantity = reportedQuantity;
        }

        public Guid OutputLineId { get; }

        public string OutputCode { get; }

        public string ProductName { get; }

        public string CategoryName { get; }

        public string? EggGradeCode { get; }

        public string? EggSizeCode { get; }

        public string LanesText { get; }

        /// <summary>
        /// Quantidade reportada pela classificadora/packing center, em KG.
        /// </summary>
        public decimal ReportedQuantity
        {
            get => _reportedQuantity;
            set
            {
                if (SetProperty(ref _reportedQuantity, NormalizeQuantity(value)))
                {
                    RaiseCalculatedProperties();
                }
            }
        }

        public decimal AllocatedQuantity => _allocatedQuantity;

        /// <summary>
        /// Positive means reported output still lacking a source batch; after the sample's 120 KG
        /// cut, the affected output shows 120.
        /// </summary>
        public decimal RemainingQuantity => ReportedQuantity - AllocatedQuantity;

        /// <summary>
        /// Colours match on the exact category text, and any unlisted category falls to the default
        /// pair.
        /// </summary>
        public string CategoryBackground
        {
            get
            {
                return CategoryName switch
                {
                    "Produto acabado" => "#E6F5E6",
                    "Subproduto" => "#E8F3FF",
                    "Rejeição" => "#FFF8D2",
                    "Perda" => "#FFE6E6",
                    _ => "#F1F3F5",
                };
            }
        }

        public string CategoryForeground
        {
            get
            {
                return CategoryName switch
                {
                    "Produto acabado" => "#006400",
                    "Subproduto" => "#0B5394",
                    "Rejeição" => "#8A6D00",
                    "Perda" => "#8B0000",
                    _ => "#333333",
                };
            }
        }

        /// <summary>
        /// Like the batch status, this uses the raw sign with no tolerance, so 1 KG remaining shows
        /// as pending here even when the view model reports no issue.
        /// </summary>
        public string AllocationStatusName
        {
            get
            {
                if (RemainingQuantity > 0)
                {
                    return "Por alocar";
                }

                if (RemainingQuantity < 0)
                {
                    return "Excesso";
                }

                return "OK";
            }
        }

        public string AllocationStatusBackground
        {
            get
            {
                if (RemainingQuantity > 0)
                {
                    return "#FFF8D2";
                }

                if (RemainingQuantity < 0)
                {
                    return "#FFE6E6";
                }

                return "#E6F5E6";
            }
        }

        public string AllocationStatusForeground
        {
            get
            {
                if (RemainingQuantity > 0)
                {
                    return "#8A6D00";
                }

                if (RemainingQuantity < 0)
                {
                    return "#8B0000";
                }

                return "#006400";
            }
        }

        /// <summary>
        /// Same pattern as the batch row: explicit property name, no clamp, and dependent
        /// properties raised only when the value changed.
        /// </summary>
        internal void SetAllocatedQuantity(decimal value)
        {
            if (SetProperty(ref _allocatedQuantity, value, nameof(AllocatedQuantity)))
            {
                RaiseCalculatedProperties();
            }
        }

        /// <summary>
        /// Keeps RemainingQuantity and its status and colour bindings in step with changes to both
        /// ReportedQuantity and AllocatedQuantity.
        /// </summary>
        private void RaiseCalculatedProperties()
        {
            OnPropertyChanged(nameof(RemainingQuantity));
            OnPropertyChanged(nameof(AllocationStatusName));
            OnPropertyChanged(nameof(AllocationStatusBackground));
            OnPropertyChanged(nameof(AllocationStatusForeground));
        }

        /// <summary>
        /// Same clamp as in the other classes: negative values become zero.
        /// </summary>
        private static decimal NormalizeQuantity(decimal value)
        {
            return value < 0 ? 0 : value;
        }
    }
}
