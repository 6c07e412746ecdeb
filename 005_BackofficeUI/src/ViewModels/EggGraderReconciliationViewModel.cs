/*
 * Keeps the state for a screen that weighs eggs coming in from production batches against the
 * quantities the grading lanes put out. Allocation entries link one output line to one batch with
 * a quantity. Adding or removing items in the batch, output-line or allocation collections, or
 * editing an input property on one of them, runs Recalculate. Recalculate sums allocations per
 * batch and per line, refreshes statuses and shares, rebuilds the reconciliation rows, and then
 * bumps a version counter whose change notification refreshes the totals and the balanced flag. A
 * single absolute tolerance applies to every row and to the global input-minus-output difference.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;

using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// ViewModel dedicado à reconciliação técnica/rastreabilidade entre ovos produzidos por batches/lotes de aves
/// e as saídas produzidas pelas linhas de calibração/embalamento de ovos.
/// </summary>
public partial class EggGraderReconciliationViewModel : ObservableObject
{
    #region Types

    /// <summary>
    /// Immutable lookup item for the grader picker; as a record it compares by value, so two
    /// lookups with the same Id, Code and Name are equal.
    /// </summary>
    public sealed record EggGraderLookup(
        Guid Id,
        string Code,
        string Name)
    {
        public string DisplayName => $"{Code} - {Name}";
    }

    public partial class ProductionBatchAllocationModel : ObservableObject
    {
        /// <summary>
        /// Changing the batch or lot code also raises DisplayName, so reconciliation labels and the
        /// Recalculate pass triggered by that notification see the new text.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisplayName))]
        private string batchCode = string.Empty;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisplayName))]
        private string lotCode = string.Empty;

        [ObservableProperty]
        private string houseCode = string.Empty;

        [ObservableProperty]
        private string eggProductionSystem = string.Empty;

        /// <summary>
        /// Both quantity fields raise VarianceQuantity, so the computed difference stays in step
        /// with either side being edited.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(VarianceQuantity))]
        private decimal availableQuantity;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(VarianceQuantity))]
        private decimal allocatedQuantity;

        /// <summary>
        /// Status is only written by RefreshBalance, so it stays stale until the next Recalculate
        /// pass.
        /// </summary>
        [ObservableProperty]
        public partial string StatusText { get; private set; } = "OK";

        [ObservableProperty]
        public partial Brush StatusBrush { get; private set; } = OkBrush;

        /// <summary>
        /// Positive means eggs still unassigned, negative means more was allocated than the batch
        /// produced.
        /// </summary>
        public decimal VarianceQuantity => AvailableQuantity - AllocatedQuantity;

        /// <summary>
        /// A batch built with the parameterless constructor has an empty code and shows a
        /// placeholder label until a code is typed.
        /// </summary>
        public string DisplayName => string.IsNullOrWhiteSpace(BatchCode) ? "Novo batch" : $"{BatchCode} / {LotCode}";

        public ProductionBatchAllocationModel()
        {
        }

        public ProductionBatchAllocationModel(
            string batchCode,
            string lotCode,
            string houseCode,
            string eggProductionSystem,
            decimal availableQuantity)
        {
            BatchCode = batchCode;
            LotCode = lotCode;
            HouseCode = houseCode;
            EggProductionSystem = eggProductionSystem;
            AvailableQuantity = availableQuantity;
        }

        /// <summary>
        /// Classifies the batch against an absolute tolerance using the AllocatedQuantity that
        /// Recalculate has just written, so it must run after that sum is set.
        /// </summary>
        public void RefreshBalance(decimal toleranceQuantity)
        {
            var variance = VarianceQuantity;

            // The tolerance applies in both directions: with tolerance 1, available 11840 and
            // allocated 11839 or 11841 both give "OK", while allocated 11830 gives variance 10 and
            // "Por alocar".
            if (Math.Abs(variance) <= toleranceQuantity)
            {
                StatusText = "OK";
                StatusBrush = OkBrush;
            }
            else if (variance > 0)
            {
                StatusText = "Por alocar";
                StatusBrush = WarningBrush;
            }
            else
            {
                StatusText = "Excesso";
                StatusBrush = ErrorBrush;
            }

            // Raises the variance notification again after the status change so bindings re-read
            // it together with the new status; the parent ignores this name, so it cannot re-enter
            // Recalculate.
            OnPropertyChanged(nameof(VarianceQuantity));
        }
    }

    public partial class GraderOutputLineModel : ObservableObject
    {
        /// <summary>
        /// Lane 0, the default from the parameterless constructor, is treated as a line not yet set
        /// up by DisplayName.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisplayName))]
        private int lane;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisplayName))]
        private string productReference = string.Empty;

        [ObservableProperty]
        private string productName = string.Empty;

        [ObservableProperty]
        private string eggGrade = string.Empty;

        [ObservableProperty]
        private string eggSize = string.Empty;

        /// <summary>
        /// Quantity is what the lane produced, and AllocatedQuantity is filled by Recalculate from
        /// the allocation entries pointing at this instance.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(VarianceQuantity))]
        private decimal quantity;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(VarianceQuantity))]
        private decimal allocatedQuantity;

        /// <summary>
        /// Positive means output not yet traced to any batch, negative means more was traced than
        /// produced.
        /// </summary>
        public decimal VarianceQuantity => Quantity - AllocatedQuantity;

        /// <summary>
        /// For the first demo line this yields "L1 - OV-A-XL (XL)"; the label becomes the row
        /// reference in the reconciliation grid.
        /// </summary>
        public string DisplayName => Lane > 0 ? $"L{Lane} - {ProductReference} ({EggSize})" : "Nova saída";

        public GraderOutputLineModel()
        {
        }

        public GraderOutputLineModel(
            int lane,
            string productReference,
            string productName,
            string eggGrade,
            string eggSize,
            decimal quantity)
        {
            Lane = lane;
            ProductReference = productReference;
            ProductName = productName;
            EggGrade = eggGrade;
            EggSize = eggSize;
            Quantity = quantity;
        }
    }

    public partial class AllocationEntryModel : ObservableObject
    {
        /// <summary>
        /// The output line and the batch are held as object references, and Recalculate matches on
        /// identity, so an entry only counts towards the exact instances it points at.
        /// </summary>
        [ObservableProperty]
        private GraderOutputLineModel? outputLine;

        [ObservableProperty]
        private ProductionBatchAllocationModel? batch;

        [ObservableProperty]
        private string tradeLotCode = string.Empty;

        [ObservableProperty]
        private decimal quantity;

        /// <summary>
        /// Shares are fractions (0 to 1 when within bounds), only written by RefreshShares during
        /// Recalculate.
        /// </summary>
        [ObservableProperty]
        public partial decimal OutputShare { get; private set; }

        [ObservableProperty]
        public partial decimal BatchShare { get; private set; }

        [ObservableProperty]
        private string notes = string.Empty;

        public AllocationEntryModel()
        {
        }

        public AllocationEntryModel(
            GraderOutputLineModel outputLine,
            ProductionBatchAllocationModel batch,
            string tradeLotCode,
            decimal quantity,
            string notes)
        {
            OutputLine = outputLine;
            Batch = batch;
            TradeLotCode = tradeLotCode;
            Quantity = quantity;
            Notes = notes;
        }

        /// <summary>
        /// Demo example: 2600 eggs for output 3840 and batch 11840 give an OutputShare of about
        /// 0.677 and a BatchShare of about 0.2196.
        /// </summary>
        public void RefreshShares()
        {
            // A missing link or zero quantity yields 0 instead of dividing by zero, which on
            // decimal would throw.
            OutputShare = OutputLine is null || OutputLine.Quantity == 0 ? 0 : Quantity / OutputLine.Quantity;
            BatchShare = Batch is null || Batch.AvailableQuantity == 0 ? 0 : Quantity / Batch.AvailableQuantity;
        }
    }

    /// <summary>
    /// Read-only snapshot for one grid row; Recalculate discards and recreates all rows on each
    /// pass, so nothing here ever changes after construction.
    /// </summary>
    public sealed class ReconciliationRowModel
    {
        public string Area { get; }
        public string Reference { get; }
        public decimal ExpectedQuantity { get; }
        public decimal AllocatedQuantity { get; }
        /// <summary>
        /// Expected minus allocated; for the global row this is total input minus total output.
        /// </summary>
        public decimal VarianceQuantity => ExpectedQuantity - AllocatedQuantity;
        public bool IsWithinTolerance { get; }
        public string StatusText { get; }
        public Brush StatusBrush { get; }

        public ReconciliationRowModel(
            string area,
            string reference,
            decimal expectedQuantity,
            decimal allocatedQuantity,
            decimal toleranceQuantity)
        {
            Area = area;
            Reference = reference;
            ExpectedQuantity = expectedQuantity;
            AllocatedQuantity = allocatedQuantity;
            // Computed once from the tolerance passed in; a later tolerance change only shows
            // after the rows are rebuilt.
            IsWithinTolerance = Math.Abs(VarianceQuantity) <= toleranceQuantity;

            if (IsWithinTolerance)
            {
                StatusText = "OK";
                StatusBrush = RowOkBrush;
            }
            else if (VarianceQuantity > 0)
            {
                // Expected exceeds allocated beyond tolerance: with tolerance 1, expected 3840 and
                // allocated 3838 give variance 2 and "Falta".
                StatusText = "Falta";
                StatusBrush = RowWarningBrush;
            }
            else
            {
                StatusText = "Excesso";
                StatusBrush = RowErrorBrush;
            }
        }
    }

    #endregion

    #region Brushes

    /// <summary>
    /// Brushes are static and shared by all instances; the nested models read these private fields
    /// from the enclosing class.
    /// </summary>
    private static readonly Brush OkBrush = new SolidColorBrush(Color.FromRgb(25, 135, 84));
    private static readonly Brush WarningBrush = new SolidColorBrush(Color.FromRgb(255, 193, 7));
    private static readonly Brush ErrorBrush = new SolidColorBrush(Color.FromRgb(220, 53, 69));
    /// <summary>
    /// Row brushes repeat the same colours as the model brushes but are separate objects used only
    /// by ReconciliationRowModel.
    /// </summary>
    private static readonly Brush RowOkBrush = new SolidColorBrush(Color.FromRgb(25, 135, 84));
    private static readonly Brush RowWarningBrush = new SolidColorBrush(Color.FromRgb(255, 193, 7));
    private static readonly Brush RowErrorBrush = new SolidColorBrush(Color.FromRgb(220, 53, 69));

    #endregion

    #region Observable Properties

    public ObservableCollection<EggGraderLookup> EggGraders { get; } = new();
    public ObservableCollection<string> Shifts { get; } = new();
    public ObservableCollection<ProductionBatchAllocationModel> Batches { get; } = new();
    public ObservableCollection<GraderOutputLineModel> OutputLines { get; } = new();
    /// <summary>
    /// Only Batches, OutputLines and Allocations are watched for changes; the other collections are
    /// filled once or rebuilt by Recalculate.
    /// </summary>
    public ObservableCollection<AllocationEntryModel> Allocations { get; } = new();
    public ObservableCollection<ReconciliationRowModel> ReconciliationRows { get; } = new();

    [ObservableProperty]
    private EggGraderLookup? selectedEggGrader;

    [ObservableProperty]
    private DateTime? productionDate;

    [ObservableProperty]
    private string selectedShift = string.Empty;

    /// <summary>
    /// Tolerância aceite entre o total dos batches/lotes e o total de saídas da calibradora.
    /// </summary>
    [ObservableProperty]
    private decimal toleranceQuantity = 1;

    /// <summary>
    /// Versão incremental do cálculo de reconciliação.
    ///
    /// O cálculo é refrescado sempre que colecções ou propriedades relevantes mudam.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(TotalInputQuantity))]
    [NotifyPropertyChangedFor(nameof(TotalOutputQuantity))]
    [NotifyPropertyChangedFor(nameof(TotalAllocatedQuantity))]
    [NotifyPropertyChangedFor(nameof(GlobalVariance))]
    [NotifyPropertyChangedFor(nameof(IsBalanced))]
    public partial int RecalculationVersion { get; private set; }

    [ObservableProperty]
    private ProductionBatchAllocationModel? selectedBatch;

    [ObservableProperty]
    private GraderOutputLineModel? selectedOutputLine;

    [ObservableProperty]
    private AllocationEntryModel? selectedAllocation;

    /// <summary>
    /// These totals raise no notification of their own; the views learn of changes through the
    /// RecalculationVersion notifications.
    /// </summary>
    public decimal TotalInputQuantity => Batches.Sum(x => x.AvailableQuantity);
    public decimal TotalOutputQuantity => OutputLines.Sum(x => x.Quantity);
    public decimal TotalAllocatedQuantity => Allocations.Sum(x => x.Quantity);
    public decimal GlobalVariance => TotalInputQuantity - TotalOutputQuantity;
    /// <summary>
    /// Requires both the global difference and every row to be within tolerance; it reads the rows
    /// rebuilt by the latest Recalculate.
    /// </summary>
    public bool IsBalanced => Math.Abs(GlobalVariance) <= ToleranceQuantity && ReconciliationRows.All(x => x.IsWithinTolerance);

    #endregion

    #region Constructor

    /// <summary>
    /// The CollectionChanged handlers are attached before the demo data is added, so each demo item
    /// gets its child PropertyChanged handler as it is added.
    /// </summary>
    public EggGraderReconciliationViewModel()
    {
        EggGraders.Add(new EggGraderLookup(Guid.Parse("11111111-1111-1111-1111-111111111111"), "GR-01", "MOBA Omnia 170"));
        EggGraders.Add(new EggGraderLookup(Guid.Parse("22222222-2222-2222-2222-222222222222"), "GR-02", "SANOVO GraderPro 220"));

        Shifts.Add("Manhã");
        Shifts.Add("Tarde");
        Shifts.Add("Noite");

        SelectedEggGrader = EggGraders.FirstOrDefault();
        ProductionDate = DateTime.Today;
        SelectedShift = Shifts.FirstOrDefault() ?? string.Empty;

        Batches.CollectionChanged += OnObservableCollectionChanged;
        OutputLines.CollectionChanged += OnObservableCollectionChanged;
        Allocations.CollectionChanged += OnObservableCollectionChanged;

        // Each Add already triggers a recalculation; the final call runs one more full pass after
        // all demo data is in place.
        LoadDemoData();
        Recalculate();
    }

    private void LoadDemoData()
    {
        var batchA = new ProductionBatchAllocationModel("PB-2406-001", "L-24-156-A", "H01", "Solo", 11840);
        var batchB = new ProductionBatchAllocationModel("PB-2406-002", "L-24-156-B", "H03", "Ar livre", 7420);
        var batchC = new ProductionBatchAllocationModel("PB-2406-003", "L-24-156-C", "H07", "Biológico", 5160);

        Batches.Add(batchA);
        Batches.Add(batchB);
        Batches.Add(batchC);

        var outputA = new GraderOutputLineModel(1, "OV-A-XL", "Ovos classe A XL 6 un", "A", "XL", 3840);
        var outputB = new GraderOutputLineModel(2, "OV-A-L", "Ovos classe A L 12 un", "A", "L", 10140);
        var outputC = new GraderOutputLineModel(3, "OV-A-M", "Ovos classe A M 12 un", "A", "M", 8280);
        var outputD = new GraderOutputLineModel(4, "OV-B-MIX", "Ovos classe B indústria", "B", "Mix", 2020);
        var outputE = new GraderOutputLineModel(5, "OV-REF", "Rejeição / quebra", "B", "Ref.", 140);

        OutputLines.Add(outputA);
        OutputLines.Add(outputB);
        OutputLines.Add(outputC);
        OutputLines.Add(outputD);
        OutputLines.Add(outputE);

        Allocations.Add(new AllocationEntryModel(outputA, batchA, "TL-156-A", 2600, "Arranque linha 1"));
        Allocations.Add(new AllocationEntryModel(outputA, batchB, "TL-156-B", 1240, ""));

        Allocations.Add(new AllocationEntryModel(outputB, batchA, "TL-156-A", 5300, ""));
        Allocations.Add(new AllocationEntryModel(outputB, batchB, "TL-156-B", 3040, ""));
        Allocations.Add(new AllocationEntryModel(outputB, batchC, "TL-156-C", 1800, ""));

        Allocations.Add(new AllocationEntryModel(outputC, batchA, "TL-156-A", 3500, ""));
        Allocations.Add(new AllocationEntryModel(outputC, batchB, "TL-156-B", 2400, ""));
        Allocations.Add(new AllocationEntryModel(outputC, batchC, "TL-156-C", 2380, ""));

        Allocations.Add(new AllocationEntryModel(outputD, batchA, "TL-156-A", 420, "Sujidade acima normal"));
        Allocations.Add(new AllocationEntryModel(outputD, batchB, "TL-156-B", 740, ""));
        Allocations.Add(new AllocationEntryModel(outputD, batchC, "TL-156-C", 860, ""));

        Allocations.Add(new AllocationEntryModel(outputE, batchA, "TL-156-A", 20, "Quebra"));
        Allocations.Add(new AllocationEntryModel(outputE, batchC, "TL-156-C", 120, "Quebra"));
    }

    #endregion

    #region Recalculation

    /// <summary>
    /// Moves the child PropertyChanged subscription along with items leaving and entering a
    /// collection, then recalculates because totals depend on membership.
    /// </summary>
    private void OnObservableCollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        // Unsubscribing removed items keeps edits to them from triggering recalculation of
        // collections they no longer belong to.
        if (e.OldItems is not null)
        {
            foreach (var newObservableItem in e.OldItems.OfType<INotifyPropertyChanged>())
            {
                newObservableItem.PropertyChanged -= OnChildPropertyChanged;
            }
        }

        if (e.NewItems is not null)
        {
            foreach (var newObservableItem in e.NewItems.OfType<INotifyPropertyChanged>())
            {
                newObservableItem.PropertyChanged += OnChildPropertyChanged;
            }
        }

        Recalculate();
    }

    /// <summary>
    /// Any edit on a batch, output line or allocation that can change the sums leads to a full
    /// recalculation.
    /// </summary>
    private void OnChildPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // These names are written during Recalculate itself; reacting to them would start a new
        // pass from inside the current one and recurse without end. Because matching is by name
        // only, the output line's AllocatedQuantity and VarianceQuantity are filtered too.
        if (e.PropertyName is
            nameof(ProductionBatchAllocationModel.AllocatedQuantity) or
            nameof(ProductionBatchAllocationModel.VarianceQuantity) or
            nameof(ProductionBatchAllocationModel.StatusText) or
            nameof(ProductionBatchAllocationModel.StatusBrush) or
            nameof(AllocationEntryModel.BatchShare) or
            nameof(AllocationEntryModel.OutputShare))
        {
            return;
        }

        Recalculate();
    }

    /// <summary>
    /// Order matters: batch and line sums must be set before RefreshBalance and RefreshShares read
    /// them. The rows are rebuilt from those values, and the version bump comes last so the total
    /// and balance notifications see finished data.
    /// </summary>
    private void Recalculate()
    {
        foreach (var batch in Batches)
        {
            // Summed by reference identity, so two batch objects with the same code are counted
            // separately; a batch with no allocations gets 0.
            batch.AllocatedQuantity = Allocations
                .Where(x => ReferenceEquals(x.Batch, batch))
                .Sum(x => x.Quantity);

            batch.RefreshBalance(ToleranceQuantity);
        }

        foreach (var outputLine in OutputLines)
        {
            outputLine.AllocatedQuantity = Allocations
                .Where(x => ReferenceEquals(x.OutputLine, outputLine))
                .Sum(x => x.Quantity);
        }

        foreach (var allocation in Allocations)
        {
            allocation.RefreshShares();
        }

        RebuildReconciliationRows();
        // Incrementing the version is the single trigger that raises change notifications for all
        // totals and IsBalanced.
        RecalculationVersion++;
    }

    /// <summary>
    /// Produces one row per output line ordered by lane, then one per batch ordered by code, then
    /// one global row; the demo data gives 5 + 3 + 1 = 9 rows.
    /// </summary>
    private void RebuildReconciliationRows()
    {
        // Clearing first ensures rows for removed lines or batches disappear instead of
        // accumulating across passes.
        ReconciliationRows.Clear();

        foreach (var outputLine in OutputLines.OrderBy(x => x.Lane))
        {
            ReconciliationRows.Add(new ReconciliationRowModel(
                "Saída",
                outputLine.DisplayName,
                outputLine.Quantity,
                outputLine.AllocatedQuantity,
                ToleranceQuantity));
        }

        foreach (var batch in Batches.OrderBy(x => x.BatchCode))
        {
            ReconciliationRows.Add(new ReconciliationRowModel(
                "Batch",
                batch.DisplayName,
                batch.AvailableQuantity,
                batch.AllocatedQuantity,
                ToleranceQuantity));
        }

        // The global row compares total input against total output directly, independent of
        // allocations, so it can show "Falta" even when every allocation row is "OK".
        ReconciliationRows.Add(new ReconciliationRowModel(
            "Global",
            "Entrada - saída",
            TotalInputQuantity,
            TotalOutputQuantity,
            ToleranceQuantity));
    }

    /// <summary>
    /// Runs after the new tolerance is stored, so statuses and rows are re-evaluated with the new
    /// value.
    /// </summary>
    partial void OnToleranceQuantityChanged(decimal oldValue, decimal newValue)
    {
        Recalculate();
    }

    #endregion
}
