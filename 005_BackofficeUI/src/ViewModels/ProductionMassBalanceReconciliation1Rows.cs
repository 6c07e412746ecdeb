/*
 * Row view models for the production mass-balance screen: a batch with its egg totals, an output
 * line whose quantity is split over batches, and the allocation cell that joins one line to one
 * batch. Every editable value calls the owner-supplied recalculation action when it changes. The
 * constructors write backing fields directly, so building rows requests no recalculation.
 * RefreshCalculatedValues recomputes the derived totals when called; a batch sums its saleable
 * eggs from every line's allocations that point at it.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// One production batch on the mass-balance screen (ProductionMassBalanceReconciliation1ViewModel): the eggs
/// that went in, the saleable eggs the output lines allocate to it, its by-products and losses, and the
/// difference left. Edits ask the owner to recalculate.
/// </summary>
public partial class ProductionBatchBalanceViewModel : ObservableObject
{
    private readonly Action _requestRecalculate;

    public ProductionBatchBalanceViewModel(ProductionReconciliationBatchRow row, Action requestRecalculate)
    {
        _requestRecalculate = requestRecalculate;
        ProductionBatchId = row.ProductionBatchId;
        BatchCode = row.BatchCode;
        TradeLotCode = row.TradeLotCode;
        EggProducerCode = row.EggProducerCode;
        EggProductionSystemName = row.EggProductionSystemName;
        LayDate = row.LayDate;
        BestBeforeDate = row.BestBeforeDate;
        // Backing fields, not properties, so the change hooks below do not call
        // _requestRecalculate while the row is being built.
        _inputEggs = row.InputEggs;
        _byProductEggs = row.ByProductEggs;
        _wasteEggs = row.WasteEggs;
    }

    public Guid ProductionBatchId { get; }
    public string BatchCode { get; }
    public string TradeLotCode { get; }
    public string EggProducerCode { get; }
    public string EggProductionSystemName { get; }
    public DateTime? LayDate { get; }
    public DateTime? BestBeforeDate { get; }

    [ObservableProperty]
    private decimal _inputEggs;

    [ObservableProperty]
    private decimal _byProductEggs;

    [ObservableProperty]
    private decimal _wasteEggs;

    [ObservableProperty]
    private decimal _saleableEggs;

    [ObservableProperty]
    private decimal _inputSharePercent;

    /// <summary>
    /// Stays true until the first RefreshCalculatedValues.
    /// </summary>
    [ObservableProperty]
    private bool _isWithinTolerance = true;

    /// <summary>Saleable, by-product and lost eggs together.</summary>
    public decimal AccountedEggs => SaleableEggs + ByProductEggs + WasteEggs;

    /// <summary>Input eggs not yet accounted for (negative: more accounted than went in).</summary>
    public decimal VarianceEggs => InputEggs - AccountedEggs;

    public void SetInputSharePercent(decimal percent) => InputSharePercent = percent;

    /// <summary>
    /// Example: 1000 input eggs, allocations of 600 and 300 eggs to this batch, 60 by-product and
    /// 30 waste give 990 accounted and a variance of 10. With toleranceEggs 12 the batch is within
    /// tolerance; with 5 it is not.
    /// </summary>
    public void RefreshCalculatedValues(IEnumerable<OutputLineAllocationViewModel> outputLines, decimal toleranceEggs)
    {
        // Matches by reference, so only allocations built with this exact batch instance count.
        SaleableEggs = outputLines
            .SelectMany(line => line.BatchAllocations)
            .Where(allocation => ReferenceEquals(allocation.Batch, this))
            .Sum(allocation => allocation.EggQuantity);

        IsWithinTolerance = Math.Abs(VarianceEggs) <= toleranceEggs;
        // AccountedEggs and VarianceEggs are computed, so their bindings are notified by hand
        // after SaleableEggs changes.
        OnPropertyChanged(nameof(AccountedEggs));
        OnPropertyChanged(nameof(VarianceEggs));
    }

    /// <summary>
    /// Input, by-product and waste all move the variance, so each edit asks the owner to recompute.
    /// </summary>
    partial void OnInputEggsChanged(decimal value) => _requestRecalculate();

    partial void OnByProductEggsChanged(decimal value) => _requestRecalculate();

    partial void OnWasteEggsChanged(decimal value) => _requestRecalculate();
}

/// <summary>
/// One output line of the grader document (a lane's product) and how its quantity is split over the batches.
/// Quantities are in the line's unit; eggs are quantity times the units per package.
/// </summary>
public partial class OutputLineAllocationViewModel : ObservableObject
{
    private readonly Action _requestRecalculate;

    public OutputLineAllocationViewModel(Guid documentId, ProductionReconciliationOutputRow row, Action requestRecalculate)
    {
        _requestRecalculate = requestRecalculate;
        DocumentId = documentId;
        DocumentLineId = row.DocumentLineId;
        Lane = row.Lane;
        ProductId = row.ProductId;
        ProductPackagingId = row.ProductPackagingId;
        ProductReference = row.ProductReference;
        ProductName = row.ProductName;
        EggGrade = row.EggGrade;
        EggSize = row.EggSize;
        UomName = row.UomName;
        UomAbbreviation = row.UomAbbreviation;
        UnitsPerPackage = row.UnitsPerPackage;
        Gtin = row.Gtin;
        // Set on the field so construction requests no recalculation.
        _graderQuantity = row.GraderQuantity;
    }

    public Guid DocumentId { get; }
    public Guid DocumentLineId { get; }
    public int Lane { get; }
    public Guid ProductId { get; }
    public Guid? ProductPackagingId { get; }
    public string ProductReference { get; }
    public string ProductName { get; }
    public string EggGrade { get; }
    public string EggSize { get; }
    public string UomName { get; }
    public string UomAbbreviation { get; }
    public decimal UnitsPerPackage { get; }
    public string Gtin { get; }

    public ObservableCollection<BatchAllocationQuantityViewModel> BatchAllocations { get; } = new();

    [ObservableProperty]
    private decimal _graderQuantity;

    [ObservableProperty]
    private bool _isBalanced = true;

    public decimal GraderEggs => ToEggs(GraderQuantity);
    /// <summary>
    /// Sum of the allocation quantities, in the line's unit.
    /// </summary>
    public decimal AllocatedQuantity => BatchAllocations.Sum(x => x.Quantity);
    public decimal AllocatedEggs => ToEggs(AllocatedQuantity);

    /// <summary>Quantity still to allocate (negative: over-allocated).</summary>
    public decimal RemainingQuantity => GraderQuantity - AllocatedQuantity;
    public decimal RemainingEggs => ToEggs(RemainingQuantity);

    /// <summary>
    /// A non-positive UnitsPerPackage treats the quantity as already in eggs. For example, 10
    /// packages of 12 give 120 eggs, but with UnitsPerPackage 0 they give 10.
    /// </summary>
    public decimal ToEggs(decimal quantity) => UnitsPerPackage <= 0m ? quantity : quantity * UnitsPerPackage;

    public void RefreshCalculatedValues(decimal toleranceEggs)
    {
        // Balance is judged on quantity with a fixed 0.0001 margin: grader 50 and allocated
        // 49.99995 leave 0.00005, which counts as balanced.
        IsBalanced = Math.Abs(RemainingQuantity) <= 0.0001m;
        // These totals are computed from GraderQuantity and the allocations, so their bindings are
        // notified by hand.
        OnPropertyChanged(nameof(GraderEggs));
        OnPropertyChanged(nameof(AllocatedQuantity));
        OnPropertyChanged(nameof(AllocatedEggs));
        OnPropertyChanged(nameof(RemainingQuantity));
        OnPropertyChanged(nameof(RemainingEggs));
    }

    partial void OnGraderQuantityChanged(decimal value) => _requestRecalculate();
}

/// <summary>
/// The quantity of one output line allocated to one batch.
/// </summary>
public partial class BatchAllocationQuantityViewModel : ObservableObject
{
    private readonly Action _requestRecalculate;

    public BatchAllocationQuantityViewModel(OutputLineAllocationViewModel line, ProductionBatchBalanceViewModel batch, Action requestRecalculate)
    {
        // Line supplies the unit conversion for EggQuantity. Batch is the instance a batch row
        // compares by reference when it sums its saleable eggs.
        Line = line;
        Batch = batch;
        _requestRecalculate = requestRecalculate;
    }

    public OutputLineAllocationViewModel Line { get; }
    public ProductionBatchBalanceViewModel Batch { get; }

    /// <summary>
    /// A change also raises EggQuantity and asks the owner to recompute.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EggQuantity))]
    private decimal _quantity;

    /// <summary>The allocated quantity in eggs.</summary>
    public decimal EggQuantity => Line.ToEggs(Quantity);

    partial void OnQuantityChanged(decimal value) => _requestRecalculate();
}
