/*
 * Compares the grader's count and weight for one output category with the quantity allocated to
 * batches for it, and shows both as shares of their totals. Grader values are fixed when the
 * object is built, while the allocated quantity and both totals are pushed in by the owner through
 * Update, which raises the change events for the derived properties.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class CategoryTotalViewModel : ObservableObject
{
    private decimal _allocatedQuantity;
    private decimal _graderTotal;
    /// <summary>
    /// The allocated and grader totals arrive from the owner with each Update and are the
    /// denominators for the two percentage properties.
    /// </summary>
    private decimal _allocatedTotal;

    public CategoryTotalViewModel(CategoryTarget target)
    {
        Category = target.Category;
        Code = target.Code;
        Name = target.Name;
        GraderQuantity = target.Quantity;
        GraderWeightKg = target.WeightKg;
    }

    public OutputCategory Category { get; }

    public string Code { get; }

    public string Name { get; }

    public decimal GraderQuantity { get; }

    public decimal GraderWeightKg { get; }

    public decimal AllocatedQuantity => _allocatedQuantity;

    /// <summary>
    /// Positive means eggs still to allocate and negative means more allocated than the grader
    /// counted.
    /// </summary>
    public decimal Variance => GraderQuantity - AllocatedQuantity;

    public bool IsBalanced => Variance == 0;

    /// <summary>
    /// Average egg weight from the grader figures, e.g. 60 kg over 1000 eggs gives 60 grams; 0 when
    /// the grader counted nothing.
    /// </summary>
    public decimal AverageWeightGrams => GraderQuantity == 0 ? 0 : Math.Round(GraderWeightKg * 1000 / GraderQuantity, 3);

    public decimal GraderPercent => _graderTotal == 0 ? 0 : Math.Round(GraderQuantity / _graderTotal * 100, 2);

    public decimal AllocatedPercent => _allocatedTotal == 0 ? 0 : Math.Round(AllocatedQuantity / _allocatedTotal * 100, 2);

    /// <summary>
    /// Called by the owner on every recomputation; when all three values match the stored ones it
    /// returns without raising events.
    /// </summary>
    public void Update(decimal allocatedQuantity, decimal graderTotal, decimal allocatedTotal)
    {
        if (_allocatedQuantity == allocatedQuantity &&
            _graderTotal == graderTotal &&
            _allocatedTotal == allocatedTotal)
        {
            return;
        }

        _allocatedQuantity = allocatedQuantity;
        _graderTotal = graderTotal;
        _allocatedTotal = allocatedTotal;
        OnPropertyChanged(nameof(AllocatedQuantity));
        OnPropertyChanged(nameof(Variance));
        OnPropertyChanged(nameof(IsBalanced));
        OnPropertyChanged(nameof(AverageWeightGrams));
        OnPropertyChanged(nameof(GraderPercent));
        OnPropertyChanged(nameof(AllocatedPercent));
    }
}
