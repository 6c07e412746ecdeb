/*
 * Holds one supplier batch's egg counts split across eight output categories and derives that
 * row's totals, its variance against the input eggs and its cracked and dirty rates. Each quantity
 * setter clamps and rounds the value, then refreshes the row's derived properties and reports the
 * change to the owning SupplierReconciliationViewModel, which recomputes the supplier-wide totals.
 * The owner also supplies the expected cracked and dirty counts. Invalid input is reported through
 * IDataErrorInfo.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels;

public sealed class BatchAllocationRowViewModel : ObservableObject, IDataErrorInfo
{
    /// <summary>
    /// Owner shared by every row of one supplier; it receives change reports and computes the
    /// expected defect quantities.
    /// </summary>
    private readonly SupplierReconciliationViewModel _owner;

    private decimal _xLarge;
    private decimal _large;
    private decimal _medium;
    private decimal _small;
    private decimal _peewee;
    private decimal _cracked;
    private decimal _dirty;
    private decimal _offGrade;

    public BatchAllocationRowViewModel(
        SupplierReconciliationViewModel owner,
        string supplyDocumentCode,
        string productionBatchCode,
        string shedCode,
        DateTime layDate,
        string traceCode,
        decimal inputEggs)
    {
        _owner = owner;
        SupplyDocumentCode = supplyDocumentCode;
        ProductionBatchCode = productionBatchCode;
        ShedCode = shedCode;
        LayDate = layDate;
        TraceCode = traceCode;
        // Input is rounded to whole eggs the same way the category quantities are.
        InputEggs = RoundEggs(inputEggs);
    }

    public string SupplyDocumentCode { get; }

    public string ProductionBatchCode { get; }

    public string ShedCode { get; }

    public DateTime LayDate { get; }

    public string TraceCode { get; }

    public decimal InputEggs { get; }

    public decimal XLarge { get => _xLarge; set => SetQuantity(ref _xLarge, value, nameof(XLarge)); }

    public decimal Large { get => _large; set => SetQuantity(ref _large, value, nameof(Large)); }

    public decimal Medium { get => _medium; set => SetQuantity(ref _medium, value, nameof(Medium)); }

    public decimal Small { get => _small; set => SetQuantity(ref _small, value, nameof(Small)); }

    public decimal Peewee { get => _peewee; set => SetQuantity(ref _peewee, value, nameof(Peewee)); }

    public decimal Cracked { get => _cracked; set => SetQuantity(ref _cracked, value, nameof(Cracked)); }

    public decimal Dirty { get => _dirty; set => SetQuantity(ref _dirty, value, nameof(Dirty)); }

    public decimal OffGrade { get => _offGrade; set => SetQuantity(ref _offGrade, value, nameof(OffGrade)); }

    /// <summary>
    /// Sum of all eight categories, defects included, so InputVariance compares every allocated egg
    /// with the input.
    /// </summary>
    public decimal AllocatedTotal => XLarge + Large + Medium + Small + Peewee + Cracked + Dirty + OffGrade;

    public decimal InputVariance => InputEggs - AllocatedTotal;

    public bool HasInputVariance => InputVariance != 0;

    /// <summary>
    /// Negative variance means more eggs are allocated than came in, e.g. input 500 with 520
    /// allocated gives -20.
    /// </summary>
    public bool IsOverAllocated => InputVariance < 0;

    /// <summary>
    /// Share of this row's allocated eggs that are cracked, with a zero total giving 0 instead of a
    /// division error; e.g. 5 cracked of 200 allocated gives 2.5.
    /// </summary>
    public decimal CrackedRate => AllocatedTotal == 0 ? 0 : Math.Round(Cracked / AllocatedTotal * 100, 2);

    public decimal DirtyRate => AllocatedTotal == 0 ? 0 : Math.Round(Dirty / AllocatedTotal * 100, 2);

    /// <summary>
    /// Cracked target share for this row, worked out by the owner from this row's share of all
    /// input eggs; e.g. target 30 with input 400 of 1200 gives 10.
    /// </summary>
    public decimal ExpectedCracked => _owner.GetExpectedDefectQuantity(this, OutputCategory.Cracked);

    public decimal ExpectedDirty => _owner.GetExpectedDefectQuantity(this, OutputCategory.Dirty);

    public string Error => string.Empty;

    /// <summary>
    /// Validation message per bound column, non-empty only when that category's quantity is
    /// negative; other column names read as 0 and give no message.
    /// </summary>
    public string this[string columnName]
    {
        get
        {
            var value = columnName switch
            {
                nameof(XLarge) => XLarge,
                nameof(Large) => Large,
                nameof(Medium) => Medium,
                nameof(Small) => Small,
                nameof(Peewee) => Peewee,
                nameof(Cracked) => Cracked,
                nameof(Dirty) => Dirty,
                nameof(OffGrade) => OffGrade,
                _ => 0
            };

            return value < 0 ? "A quantidade não pode ser negativa." : string.Empty;
        }
    }

    public decimal GetCategoryValue(OutputCategory category)
    {
        return category switch
        {
            OutputCategory.XLarge => XLarge,
            OutputCategory.Large => Large,
            OutputCategory.Medium => Medium,
            OutputCategory.Small => Small,
            OutputCategory.Peewee => Peewee,
            OutputCategory.Cracked => Cracked,
            OutputCategory.Dirty => Dirty,
            OutputCategory.OffGrade => OffGrade,
            _ => 0
        };
    }

    /// <summary>
    /// Unknown categories are ignored, matching GetCategoryValue which returns 0 for them.
    /// </summary>
    public void SetCategoryValue(OutputCategory category, decimal value)
    {
        switch (category)
        {
            case OutputCategory.XLarge:
                XLarge = value;
                break;
            case OutputCategory.Large:
                Large = value;
                break;
            case OutputCategory.Medium:
                Medium = value;
                break;
            case OutputCategory.Small:
                Small = value;
                break;
            case OutputCategory.Peewee:
                Peewee = value;
                break;
            case OutputCategory.Cracked:
                Cracked = value;
                break;
            case OutputCategory.Dirty:
                Dirty = value;
                break;
            case OutputCategory.OffGrade:
                OffGrade = value;
                break;
        }
    }

    /// <summary>
    /// Each assignment goes through SetQuantity, so when the owner is not in a bulk update every
    /// one of the eight sets triggers a full recomputation.
    /// </summary>
    public void SetAllQuantities(decimal value)
    {
        XLarge = value;
        Large = value;
        Medium = value;
        Small = value;
        Peewee = value;
        Cracked = value;
        Dirty = value;
        OffGrade = value;
    }

    /// <summary>
    /// Overwrites the entered cracked and dirty counts with the owner's input-share targets; the
    /// other categories are left as they are.
    /// </summary>
    public void SetExpectedDefects()
    {
        Cracked = ExpectedCracked;
        Dirty = ExpectedDirty;
    }

    /// <summary>
    /// Raises change events for every derived property, because they have no backing fields and
    /// bindings only refresh when told; the owner also calls this for every row after its own
    /// totals change.
    /// </summary>
    public void NotifyCalculatedValuesChanged()
    {
        OnPropertyChanged(nameof(AllocatedTotal));
        OnPropertyChanged(nameof(InputVariance));
        OnPropertyChanged(nameof(HasInputVariance));
        OnPropertyChanged(nameof(IsOverAllocated));
        OnPropertyChanged(nameof(CrackedRate));
        OnPropertyChanged(nameof(DirtyRate));
        OnPropertyChanged(nameof(ExpectedCracked));
        OnPropertyChanged(nameof(ExpectedDirty));
    }

    /// <summary>
    /// Shared setter for the eight quantities: the value is clamped to at least 0 and rounded, so
    /// 2.5 becomes 3 and -4 becomes 0.
    /// </summary>
    private void SetQuantity(ref decimal field, decimal value, string propertyName)
    {
        var normalized = RoundEggs(Math.Max(0, value));
        // SetProperty returns false when the normalized value equals the stored one, so an
        // unchanged quantity causes no recomputation or owner notification.
        if (!SetProperty(ref field, normalized, propertyName))
        {
            return;
        }

        NotifyCalculatedValuesChanged();
        // The owner skips this report while it is bulk-updating and refreshes once afterwards
        // instead.
        _owner.NotifyRowChanged();
    }

    private static decimal RoundEggs(decimal value)
    {
        // Rounds to whole eggs, with halves going away from zero rather than to the even
        // neighbour.
        return Math.Round(value, 0, MidpointRounding.AwayFromZero);
    }
}
