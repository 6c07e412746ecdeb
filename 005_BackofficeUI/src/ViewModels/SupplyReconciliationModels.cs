/*
 * View-model rows for reconciling a supply against paper counts: per-category paper lines,
 * read-only stock origin rows, origin adjustments, per-batch allocation rows and document impact
 * rows. Rows given an owner through SetOwner call its Recalculate when a counted value changes,
 * and take IsEditable from its IsOpen. Before SetOwner, rows count as editable and edits change
 * only the row itself. Allocated counts on paper lines and the values on impact lines are written
 * only through internal or method calls, not by binding. Status colours are hex strings: green
 * when figures match, amber or red when they differ.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels;

public partial class PaperCategoryLineModel : ObservableObject
{
    private readonly EggReconciliationCategory category;
    private readonly string name;
    /// <summary>
    /// Null until SetOwner; while null, IsEditable is true and no recalculation happens.
    /// </summary>
    private SupplyReconciliationModel? owner;
    private int allocatedEggs;
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(DifferenceEggs))]
    [NotifyPropertyChangedFor(nameof(StatusBackground))]
    [NotifyPropertyChangedFor(nameof(StatusForeground))]
    private int paperEggs;

    public EggReconciliationCategory Category => category;

    public string Name => name;

    public int AllocatedEggs => allocatedEggs;

    /// <summary>
    /// Example: paper 1200 and allocated 1000 give 200, which the status colours show as amber.
    /// </summary>
    public int DifferenceEggs => PaperEggs - AllocatedEggs;

    /// <summary>
    /// True for the five size grades only; Dirty, Cracked and Loss count as defects.
    /// </summary>
    public bool IsGoodOutput => category is EggReconciliationCategory.XLarge or EggReconciliationCategory.Large or EggReconciliationCategory.Medium or EggReconciliationCategory.Small or EggReconciliationCategory.Peewee;

    public bool IsEditable => owner?.IsOpen ?? true;

    /// <summary>
    /// Equal counts give green, paper above allocated gives amber, and paper below allocated gives
    /// red.
    /// </summary>
    public string StatusBackground => PaperEggs == AllocatedEggs ? "#E6F5E6" : PaperEggs > AllocatedEggs ? "#FFF3CD" : "#F8D7DA";

    public string StatusForeground => PaperEggs == AllocatedEggs ? "#1B5E20" : PaperEggs > AllocatedEggs ? "#856404" : "#842029";

    public PaperCategoryLineModel(EggReconciliationCategory category, string name, int paperEggs)
    {
        this.category = category;
        this.name = name;
        // Runs OnPaperEggsChanged while owner is still null, so a negative start value is clamped
        // to 0 without triggering a recalculation.
        PaperEggs = paperEggs;
    }

    internal void SetOwner(SupplyReconciliationModel owner)
    {
        this.owner = owner;
        // Bound controls re-read IsEditable now that the owner's IsOpen applies instead of the
        // default true.
        NotifyEditStateChanged();
    }

    internal void SetAllocatedEggs(int value)
    {
        // SetProperty returns false for an unchanged value. The derived properties are raised by
        // hand because allocatedEggs is not a generated observable property.
        if (!SetProperty(ref allocatedEggs, value, nameof(AllocatedEggs)))
        {
            return;
        }

        OnPropertyChanged(nameof(DifferenceEggs));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }

    internal void NotifyEditStateChanged() => OnPropertyChanged(nameof(IsEditable));

    partial void OnPaperEggsChanged(int value)
    {
        // Assigning 0 re-enters this handler, which then runs Recalculate for 0. Returning here
        // keeps a value such as -5 from ever being recalculated.
        if (value < 0)
        {
            PaperEggs = 0;
            return;
        }

        owner?.Recalculate();
    }
}

/// <summary>
/// Immutable row with no change notification, because none of its values can change after
/// construction.
/// </summary>
public sealed class StockOriginLineModel
{
    public string PalletCode { get; }

    public string RawLotCode { get; }

    public string LocationText { get; }

    public DateTime LayDate { get; }

    public int WmsUsedEggs { get; }

    public bool IsTraceable { get; }

    public string StatusText => IsTraceable ? "Rastreável" : "Sem rastreio";

    public string StatusBackground => IsTraceable ? "#E6F5E6" : "#F8D7DA";

    public string StatusForeground => IsTraceable ? "#1B5E20" : "#842029";

    public StockOriginLineModel(string palletCode, string rawLotCode, string locationText, DateTime layDate, int wmsUsedEggs, bool isTraceable)
    {
        PalletCode = palletCode;
        RawLotCode = rawLotCode;
        LocationText = locationText;
        LayDate = layDate;
        WmsUsedEggs = wmsUsedEggs;
        IsTraceable = isTraceable;
    }
}

public partial class OriginAdjustmentLineModel : ObservableObject
{
    private SupplyReconciliationModel? owner;

    [ObservableProperty]
    private int quantityEggs;

    [ObservableProperty]
    private string reasonCode;

    [ObservableProperty]
    private string comment;

    /// <summary>
    /// Unlike batch rows, adjustments have no lock, so only the owner's open state decides
    /// editability.
    /// </summary>
    public bool IsEditable => owner?.IsOpen ?? true;

    public string ScopeText => "Fornecimento";

    public OriginAdjustmentLineModel(int quantityEggs, string reasonCode, string comment)
    {
        QuantityEggs = quantityEggs;
        ReasonCode = reasonCode;
        Comment = comment;
    }

    internal void SetOwner(SupplyReconciliationModel owner)
    {
        this.owner = owner;
        NotifyEditStateChanged();
    }

    internal void NotifyEditStateChanged()
    {
        OnPropertyChanged(nameof(IsEditable));
    }

    /// <summary>
    /// Quantity and reason changes trigger a recalculation, but Comment edits do not.
    /// </summary>
    partial void OnQuantityEggsChanged(int value)
    {
        owner?.Recalculate();
    }

    partial void OnReasonCodeChanged(string value)
    {
        owner?.Recalculate();
    }
}

public partial class BatchAllocationLineModel : ObservableObject
{
    private SupplyReconciliationModel? owner;
    private bool isLocked;
    private int xLargeEggs;
    private int largeEggs;
    private int mediumEggs;
    private int smallEggs;
    private int peeweeEggs;
    private int dirtyEggs;
    private int crackedEggs;
    private int lossEggs;

    public string BatchCode { get; }

    public string TradeLotCode { get; }

    public string Shed { get; }

    public DateTime LayDate { get; }

    public string ProductionStateText { get; }

    public int WmsFinishedEggs { get; }

    public int WmsBoxes { get; }

    public int StockUsedEggs { get; }

    /// <summary>
    /// Uses WMS finished eggs when positive, otherwise stock used. Example: finished 0 and stock
    /// 3000 give 3000.
    /// </summary>
    public int AllocationWeight => WmsFinishedEggs > 0 ? WmsFinishedEggs : StockUsedEggs;

    public bool IsLocked
    {
        get => isLocked;
        set
        {
            if (!SetProperty(ref isLocked, value))
            {
                return;
            }

            // Status also depends on IsLocked, so both edit state and status are refreshed before
            // the owner recalculates.
            NotifyEditStateChanged();
            owner?.Recalculate();
        }
    }

    /// <summary>
    /// Editable only when the owner is open (or no owner is set yet) and the row is not locked.
    /// </summary>
    public bool IsEditable => (owner?.IsOpen ?? true) && !IsLocked;

    public int XLargeEggs
    {
        get => xLargeEggs;
        // Each grade setter goes through SetQuantity so that negatives are clamped and totals and
        // owner stay in step.
        set => SetQuantity(EggReconciliationCategory.XLarge, value);
    }

    public int LargeEggs
    {
        get => largeEggs;
        set => SetQuantity(EggReconciliationCategory.Large, value);
    }

    public int MediumEggs
    {
        get => mediumEggs;
        set => SetQuantity(EggReconciliationCategory.Medium, value);
    }

    public int SmallEggs
    {
        get => smallEggs;
        set => SetQuantity(EggReconciliationCategory.Small, value);
    }

    public int PeeweeEggs
    {
        get => peeweeEggs;
        set => SetQuantity(EggReconciliationCategory.Peewee, value);
    }

    public int DirtyEggs
    {
        get => dirtyEggs;
        set => SetQuantity(EggReconciliationCategory.Dirty, value);
    }

    public int CrackedEggs
    {
        get => crackedEggs;
        set => SetQuantity(EggReconciliationCategory.Cracked, value);
    }

    public int LossEggs
    {
        get => lossEggs;
        set => SetQuantity(EggReconciliationCategory.Loss, value);
    }

    public int TotalGoodEggs => XLargeEggs + LargeEggs + MediumEggs + SmallEggs + PeeweeEggs;

    public int TotalDefectEggs => DirtyEggs + CrackedEggs + LossEggs;

    public int TotalEggs => TotalGoodEggs + TotalDefectEggs;

    /// <summary>
    /// Only good grades count here. Example: good 980 against WMS finished 1000 gives -20.
    /// </summary>
    public int FinishedProductDifferenceEggs => TotalGoodEggs - WmsFinishedEggs;

    /// <summary>
    /// Defects count here as well. Example: stock 1050 against total 1000 gives 50.
    /// </summary>
    public int StockDifferenceEggs => StockUsedEggs - TotalEggs;

    /// <summary>
    /// Checked in order: lock, empty, product difference, then origin difference. Example: total
    /// 1000, good 1000 equal to WMS 1000 and stock 1050 give "Dif. origem".
    /// </summary>
    public string StatusText => IsLocked ? "Fixado" : TotalEggs == 0 ? "Sem aloc." : FinishedProductDifferenceEggs != 0 ? "Dif. produto" : StockDifferenceEggs != 0 ? "Dif. origem" : "OK";

    /// <summary>
    /// The colour is keyed on the label strings, so changing a label changes its colour as well.
    /// </summary>
    public string StatusBackground => StatusText is "OK" or "Fixado" ? "#E6F5E6" : "#FFF3CD";

    public string StatusForeground => StatusText is "OK" or "Fixado" ? "#1B5E20" : "#856404";

    public BatchAllocationLineModel(string batchCode, string tradeLotCode, string shed, DateTime layDate, string productionStateText, int wmsFinishedEggs, int wmsBoxes, int stockUsedEggs)
    {
        BatchCode = batchCode;
        TradeLotCode = tradeLotCode;
        Shed = shed;
        LayDate = layDate;
        ProductionStateText = productionStateText;
        WmsFinishedEggs = wmsFinishedEggs;
        WmsBoxes = wmsBoxes;
        StockUsedEggs = stockUsedEggs;
    }

    internal void SetOwner(SupplyReconciliationModel owner)
    {
        this.owner = owner;
        NotifyEditStateChanged();
    }

    /// <summary>
    /// The generated ApplyPaperDifferenceCommand hands this row to the owner, and does nothing
    /// before SetOwner.
    /// </summary>
    [RelayCommand]
    private void ApplyPaperDifference()
    {
        owner?.ApplyRemainingPaperTo(this);
    }

    public int GetQuantity(EggReconciliationCategory category)
    {
        // Categories outside the eight handled ones read as 0.
        return category switch
        {
            EggReconciliationCategory.XLarge => XLargeEggs,
            EggReconciliationCategory.Large => LargeEggs,
            EggReconciliationCategory.Medium => MediumEggs,
            EggReconciliationCategory.Small => SmallEggs,
            EggReconciliationCategory.Peewee => PeeweeEggs,
            EggReconciliationCategory.Dirty => DirtyEggs,
            EggReconciliationCategory.Cracked => CrackedEggs,
            EggReconciliationCategory.Loss => LossEggs,
            _ => 0
        };
    }

    public void SetQuantity(EggReconciliationCategory category, int value)
    {
        // Negatives become 0. Example: AddQuantity with -300 on 200 stores 0, not -100.
        var normalized = Math.Max(0, value);
        // An unhandled category yields false, so nothing is stored or notified.
        var changed = category switch
        {
            EggReconciliationCategory.XLarge => SetProperty(ref xLargeEggs, normalized, nameof(XLargeEggs)),
            EggReconciliationCategory.Large => SetProperty(ref largeEggs, normalized, nameof(LargeEggs)),
            EggReconciliationCategory.Medium => SetProperty(ref mediumEggs, normalized, nameof(MediumEggs)),
            EggReconciliationCategory.Small => SetProperty(ref smallEggs, normalized, nameof(SmallEggs)),
            EggReconciliationCategory.Peewee => SetProperty(ref peeweeEggs, normalized, nameof(PeeweeEggs)),
            EggReconciliationCategory.Dirty => SetProperty(ref dirtyEggs, normalized, nameof(DirtyEggs)),
            EggReconciliationCategory.Cracked => SetProperty(ref crackedEggs, normalized, nameof(CrackedEggs)),
            EggReconciliationCategory.Loss => SetProperty(ref lossEggs, normalized, nameof(LossEggs)),
            _ => false
        };

        if (!changed)
        {
            return;
        }

        // Totals and status are raised only after a real change, then the owner recalculates with
        // the new value.
        NotifyCalculatedProperties();
        owner?.Recalculate();
    }

    public void AddQuantity(EggReconciliationCategory category, int delta)
    {
        // Goes through SetQuantity, so the sum is clamped at 0 and unhandled categories are
        // ignored.
        SetQuantity(category, GetQuantity(category) + delta);
    }

    public void ClearQuantities()
    {
        // Each grade that actually changes triggers its own Recalculate, so clearing can
        // recalculate up to eight times.
        SetQuantity(EggReconciliationCategory.XLarge, 0);
        SetQuantity(EggReconciliationCategory.Large, 0);
        SetQuantity(EggReconciliationCategory.Medium, 0);
        SetQuantity(EggReconciliationCategory.Small, 0);
        SetQuantity(EggReconciliationCategory.Peewee, 0);
        SetQuantity(EggReconciliationCategory.Dirty, 0);
        SetQuantity(EggReconciliationCategory.Cracked, 0);
        SetQuantity(EggReconciliationCategory.Loss, 0);
    }

    internal void NotifyCalculatedProperties()
    {
        OnPropertyChanged(nameof(TotalGoodEggs));
        OnPropertyChanged(nameof(TotalDefectEggs));
        OnPropertyChanged(nameof(TotalEggs));
        OnPropertyChanged(nameof(FinishedProductDifferenceEggs));
        OnPropertyChanged(nameof(StockDifferenceEggs));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }

    /// <summary>
    /// StatusText depends on IsLocked, so the status values are raised together with IsEditable.
    /// </summary>
    internal void NotifyEditStateChanged()
    {
        OnPropertyChanged(nameof(IsEditable));
        OnPropertyChanged(nameof(StatusText));
        OnPropertyChanged(nameof(StatusBackground));
        OnPropertyChanged(nameof(StatusForeground));
    }
}

public partial class DocumentImpactLineModel : ObservableObject
{
    public string TypeText { get; }

    public string SourceText { get; }

    /// <summary>
    /// Empty until SetValues is called; the constructor fills only the two fixed texts.
    /// </summary>
    [ObservableProperty]
    private string quantityText = string.Empty;

    [ObservableProperty]
    private string differenceText = string.Empty;

    [ObservableProperty]
    private string statusText = string.Empty;

    /// <summary>
    /// Neutral grey shows until the first SetValues call replaces it.
    /// </summary>
    [ObservableProperty]
    private string statusBackground = "#F2F2F2";

    [ObservableProperty]
    private string statusForeground = "#555555";

    public DocumentImpactLineModel(string typeText, string sourceText)
    {
        TypeText = typeText;
        SourceText = sourceText;
    }

    public void SetValues(string quantityText, int differenceEggs, string statusText)
    {
        QuantityText = quantityText;
        // Non-zero values are formatted with group separators for the current culture, for example
        // -1500 as "-1,500" under en-US.
        DifferenceText = differenceEggs == 0 ? "0" : differenceEggs.ToString("N0");
        StatusText = statusText;
        // Colour follows only the difference being zero; the status text passed in does not affect
        // it.
        StatusBackground = differenceEggs == 0 ? "#E6F5E6" : "#FFF3CD";
        StatusForeground = differenceEggs == 0 ? "#1B5E20" : "#856404";
    }
}
