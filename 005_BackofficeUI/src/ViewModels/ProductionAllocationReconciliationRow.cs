/*
 * Wraps one batch row and one grader output row as an editable allocation quantity, passing their
 * reference fields through unchanged. The quantity a user enters is compared with a separately
 * supplied suggested quantity. A change to either quantity raises notifications for the deviation
 * and its two colour properties, and RefreshReferenceValues re-announces the pass-through fields
 * when the wrapped rows' data may have changed.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class ProductionAllocationReconciliationRow : ObservableObject
{
    private decimal _quantity;
    private decimal _suggestedQuantity;

    public ProductionAllocationReconciliationRow(
        ProductionBatchReconciliationRow batch,
        GraderOutputReconciliationRow outputLine,
        decimal quantity)
    {
        Batch = batch;
        OutputLine = outputLine;
        // The constructor stores the quantity as given, bypassing the negative clamp in the
        // setter.
        _quantity = quantity;
    }

    public ProductionBatchReconciliationRow Batch { get; }
    public GraderOutputReconciliationRow OutputLine { get; }

    public Guid ProductionBatchId => Batch.ProductionBatchId;
    public Guid OutputLineId => OutputLine.OutputLineId;

    public string BatchCode => Batch.BatchCode;
    public string TradeLotCode => Batch.TradeLotCode;
    public string EggProducerCode => Batch.EggProducerCode;
    public string EggProductionSystemName => Batch.EggProductionSystemName;
    public decimal BatchInputQuantity => Batch.InputQuantity;

    public string OutputCode => OutputLine.OutputCode;
    public string ProductName => OutputLine.ProductName;
    public string CategoryName => OutputLine.CategoryName;
    public string EggGradeCode => OutputLine.EggGradeCode;
    public string EggSizeCode => OutputLine.EggSizeCode;
    public decimal OutputReportedQuantity => OutputLine.ReportedQuantity;

    public decimal SuggestedQuantity => _suggestedQuantity;

    /// <summary>
    /// Positive when more is allocated than suggested: Quantity 120 with a suggestion of 100 gives
    /// 20, which paints the row blue, while -20 paints it amber.
    /// </summary>
    public decimal DeviationQuantity => Quantity - SuggestedQuantity;

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            // The value is clamped first, so setting -5 stores 0; the deviation and colour
            // notifications fire only when the stored value actually changed.
            if (SetProperty(ref _quantity, NormalizeQuantity(value)))
            {
                OnPropertyChanged(nameof(DeviationQuantity));
                OnPropertyChanged(nameof(DeviationBackground));
                OnPropertyChanged(nameof(DeviationForeground));
            }
        }
    }

    public string DeviationBackground =>
        DeviationQuantity > 0 ? "#E8F3FF" :
        DeviationQuantity < 0 ? "#FFF8D2" :
        "Transparent";

    public string DeviationForeground =>
        DeviationQuantity > 0 ? "#0B5394" :
        DeviationQuantity < 0 ? "#8A6D00" :
        "#333333";

    /// <summary>
    /// Only code in this assembly can set the suggestion, and unlike Quantity it is not clamped.
    /// </summary>
    internal void SetSuggestedQuantity(decimal value)
    {
        if (SetProperty(ref _suggestedQuantity, value, nameof(SuggestedQuantity)))
        {
            OnPropertyChanged(nameof(DeviationQuantity));
            OnPropertyChanged(nameof(DeviationBackground));
            OnPropertyChanged(nameof(DeviationForeground));
        }
    }

    /// <summary>
    /// The pass-through properties read straight from Batch and OutputLine and hold no state of
    /// their own, so nothing else tells bindings that they changed.
    /// </summary>
    internal void RefreshReferenceValues()
    {
        OnPropertyChanged(nameof(BatchCode));
        OnPropertyChanged(nameof(TradeLotCode));
        OnPropertyChanged(nameof(EggProducerCode));
        OnPropertyChanged(nameof(EggProductionSystemName));
        OnPropertyChanged(nameof(BatchInputQuantity));
        OnPropertyChanged(nameof(OutputCode));
        OnPropertyChanged(nameof(ProductName));
        OnPropertyChanged(nameof(CategoryName));
        OnPropertyChanged(nameof(EggGradeCode));
        OnPropertyChanged(nameof(EggSizeCode));
        OnPropertyChanged(nameof(OutputReportedQuantity));
    }

    private static decimal NormalizeQuantity(decimal value)
        => value < 0 ? 0 : value;
}
