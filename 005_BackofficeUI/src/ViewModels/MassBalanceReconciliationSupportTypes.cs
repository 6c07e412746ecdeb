/*
 * Supports a mass-balance reconciliation view: each AllocationRow links a production batch to an
 * output line and holds an allocated package quantity, from which egg count and shares are
 * derived. A user edit to Quantity is clamped, refreshes the derived values and reports to the
 * owning view model, while calculated writes skip that report. BalanceLineRow and BalanceStatus
 * carry status text with background and foreground colors for display.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class AllocationRow : ObservableObject
{
    private readonly EggGraderMassBalanceReconciliationViewModel _owner;
    private decimal _quantity;

    public AllocationRow(
        EggGraderMassBalanceReconciliationViewModel owner,
        ProductionBatchRow batch,
        OutputLineRow outputLine)
    {
        _owner = owner;
        Batch = batch;
        OutputLine = outputLine;
    }

    public ProductionBatchRow Batch { get; }

    public OutputLineRow OutputLine { get; }

    public string BatchCode => Batch.BatchCode;

    public string TradeLotCode => Batch.TradeLotCode;

    public string EggProducerCode => Batch.EggProducerCode!;

    public string ProductReference => OutputLine.ProductReference;

    public string ProductName => OutputLine.ProductName;

    public string EggGrade => OutputLine.EggGrade;

    public string EggSize => OutputLine.EggSize;

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            // Negative input is clamped, so -5 is stored as 0.
            var normalized = Math.Max(0m, value);

            if (SetProperty(ref _quantity, normalized, nameof(Quantity)))
            {
                RefreshComputedProperties();
                // Runs only when the clamped value differs from the stored one.
                _owner.NotifyAllocationQuantityChanged(this);
            }
        }
    }

    /// <summary>
    /// For example, 10 packages at 30 units per package gives 300 eggs.
    /// </summary>
    public decimal EggQuantity => Quantity * OutputLine.UnitsPerPackage;

    /// <summary>
    /// Returns 0 when the output line quantity is 0, avoiding a decimal division by zero.
    /// </summary>
    public decimal ShareOfProduct =>
        OutputLine.Quantity == 0
            ? 0
            : Quantity / OutputLine.Quantity;

    /// <summary>
    /// For example, 300 eggs against 1200 usable eggs gives 0.25.
    /// </summary>
    public decimal ShareOfBatch =>
        Batch.UsableEggs == 0
            ? 0
            : EggQuantity / Batch.UsableEggs;

    /// <summary>
    /// Leaves the owner unnotified, so the owner's own calculations can set quantities without
    /// receiving the change back.
    /// </summary>
    internal void SetQuantityFromCalculation(decimal value)
    {
        var normalized = Math.Max(0m, value);

        if (SetProperty(ref _quantity, normalized, nameof(Quantity)))
        {
            RefreshComputedProperties();
        }
    }

    /// <summary>
    /// The derived properties have no setters, so their change events are raised here.
    /// </summary>
    internal void RefreshComputedProperties()
    {
        OnPropertyChanged(nameof(EggQuantity));
        OnPropertyChanged(nameof(ShareOfProduct));
        OnPropertyChanged(nameof(ShareOfBatch));
    }
}

public sealed record BalanceLineRow(
    string Description,
    decimal Quantity,
    string Uom,
    decimal Difference,
    BalanceStatus Status)
{
    public static BalanceLineRow Neutral(
        string description,
        decimal quantity,
        string uom)
    {
        return new BalanceLineRow(
            description,
            quantity,
            uom,
            0,
            BalanceStatus.Neutral("Info"));
    }

    public string StatusText => Status.Text;

    public string StatusBackground => Status.Background;

    public string StatusForeground => Status.Foreground;
}

public sealed record BalanceStatus(
    string Text,
    string Background,
    string Foreground)
{
    /// <summary>
    /// Each factory pairs a background and foreground hex color string.
    /// </summary>
    public static BalanceStatus Ok(string text) =>
        new(text, "#E6F5E6", "#006400");

    public static BalanceStatus Warning(string text) =>
        new(text, "#FFF8D2", "#8A6500");

    public static BalanceStatus Error(string text) =>
        new(text, "#FFE6E6", "#8B0000");

    public static BalanceStatus Neutral(string text) =>
        new(text, "#EDF2F7", "#2D3748");
}

public sealed record AllocationModeOption(
    AllocationMode Mode,
    string Name);
