/*
 * Row view models for a production mass-balance screen: input lots, outputs of three kinds, and
 * allocations that tie one output to one lot. Editable quantities notify the owning
 * ProductionMassBalanceViewModel through RowChanged unless it reports IsLoading. Computed totals
 * come back through each row's internal SetCalculated, which also picks the status text and
 * colours. BatchBalanceRow is a frozen copy of a lot row, while ReconciliationIssueRow and
 * ToleranceOption are plain immutable display records.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Client;
using Shared.Events;
using System.Windows;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// One input lot in the balance; Id is a new Guid per instance, so two rows built from the same
/// batch code are still distinct and allocations refer to the row, not the code.
/// </summary>
public sealed class ProductionLotRow : ObservableObject
{
    private readonly ProductionMassBalanceViewModel _owner;
    private decimal _inputQuantity;
    private decimal _finishedGoodsQuantity;
    private decimal _byproductQuantity;
    private decimal _wasteQuantity;
    private decimal _allocatedQuantity;
    private decimal _varianceQuantity;
    /// <summary>
    /// These defaults equal the balanced status that SetCalculated assigns, so a new row shows OK
    /// before any calculation has run.
    /// </summary>
    private string _statusName = "OK";
    private string _statusBackground = "#E6F5E6";
    private string _statusForeground = "#006400";

    public ProductionLotRow(
        ProductionMassBalanceViewModel owner,
        string batchCode,
        string eggProducerCode,
        string eggProductionSystemName,
        DateTime startDateTime,
        DateTime? endDateTime,
        decimal inputQuantity)
    {
        _owner = owner;
        Id = Guid.NewGuid();
        BatchCode = batchCode;
        EggProducerCode = eggProducerCode;
        EggProductionSystemName = eggProductionSystemName;
        StartDateTime = startDateTime;
        EndDateTime = endDateTime;
        // Assigning the field rather than the property means building a row raises no change
        // notification and never calls RowChanged, whatever IsLoading is.
        _inputQuantity = inputQuantity;
    }

    public Guid Id { get; }
    public string BatchCode { get; }
    public string EggProducerCode { get; }
    public string EggProductionSystemName { get; }
    public DateTime StartDateTime { get; }
    public DateTime? EndDateTime { get; }

    public decimal InputQuantity
    {
        get => _inputQuantity;
        set
        {
            // SetProperty returns false when the value is unchanged, so re-entering the same
            // quantity triggers no recalculation; while the owner is loading, the change is still
            // announced to bindings but the owner is not told.
            if (SetProperty(ref _inputQuantity, value) && !_owner.IsLoading)
            {
                _owner.RowChanged();
            }
        }
    }

    public decimal FinishedGoodsQuantity
    {
        get => _finishedGoodsQuantity;
        private set => SetProperty(ref _finishedGoodsQuantity, value);
    }

    public decimal ByproductQuantity
    {
        get => _byproductQuantity;
        private set => SetProperty(ref _byproductQuantity, value);
    }

    public decimal WasteQuantity
    {
        get => _wasteQuantity;
        private set => SetProperty(ref _wasteQuantity, value);
    }

    public decimal AllocatedQuantity
    {
        get => _allocatedQuantity;
        private set => SetProperty(ref _allocatedQuantity, value);
    }

    public decimal VarianceQuantity
    {
        get => _varianceQuantity;
        private set => SetProperty(ref _varianceQuantity, value);
    }

    public string StatusName
    {
        get => _statusName;
        private set => SetProperty(ref _statusName, value);
    }

    public string StatusBackground
    {
        get => _statusBackground;
        private set => SetProperty(ref _statusBackground, value);
    }

    public string StatusForeground
    {
        get => _statusForeground;
        private set => SetProperty(ref _statusForeground, value);
    }

    /// <summary>
    /// Takes totals computed elsewhere and derives the variance from the current InputQuantity. For
    /// input 100 and allocated 97 the variance is 3, shown as "Sobra" unless isBalanced; for
    /// allocated 103 it is -3, shown as "Excesso". isBalanced wins over the sign, so a caller
    /// applying a tolerance can mark a small nonzero variance as OK.
    /// </summary>
    internal void SetCalculated(
        decimal finishedGoods,
        decimal byproduct,
        decimal waste,
        decimal allocated,
        bool isBalanced)
    {
        FinishedGoodsQuantity = finishedGoods;
        ByproductQuantity = byproduct;
        WasteQuantity = waste;
        AllocatedQuantity = allocated;
        VarianceQuantity = InputQuantity - allocated;

        if (isBalanced)
        {
            SetStatus("OK", "#E6F5E6", "#006400");
        }
        else if (VarianceQuantity > 0)
        {
            SetStatus("Sobra", "#FFF8D2", "#8A6500");
        }
        else
        {
            SetStatus("Excesso", "#FFE6E6", "#8B0000");
        }
    }

    /// <summary>
    /// Each property raises its own change notification, so bindings see three separate updates.
    /// </summary>
    private void SetStatus(string name, string background, string foreground)
    {
        StatusName = name;
        StatusBackground = background;
        StatusForeground = foreground;
    }
}

/// <summary>
/// One reported output; like the lot row, its identity is a per-instance Guid and only
/// ReportedQuantity is editable from outside.
/// </summary>
public sealed class ProductionOutputRow : ObservableObject
{
    private readonly ProductionMassBalanceViewModel _owner;
    private decimal _reportedQuantity;
    private decimal _allocatedQuantity;
    private decimal _remainingQuantity;
    private decimal _differenceToExpected;
    private string _statusName = "Alocado";
    private string _statusBackground = "#E6F5E6";
    private string _statusForeground = "#006400";

    public ProductionOutputRow(
        ProductionMassBalanceViewModel owner,
        string reference,
        string productName,
        ProductionOutputKind kind,
        decimal expectedQuantity,
        decimal reportedQuantity)
    {
        _owner = owner;
        Id = Guid.NewGuid();
        Reference = reference;
        ProductName = productName;
        Kind = kind;
        ExpectedQuantity = expectedQuantity;
        _reportedQuantity = reportedQuantity;
    }

    public Guid Id { get; }
    public string Reference { get; }
    public string ProductName { get; }
    public ProductionOutputKind Kind { get; }
    public decimal ExpectedQuantity { get; }
    /// <summary>
    /// Short display label for the kind; an enum value outside the three listed gives an empty
    /// string.
    /// </summary>
    public string KindName => Kind switch
    {
        ProductionOutputKind.FinishedGoods => "Acabado",
        ProductionOutputKind.Byproduct => "Subprod.",
        ProductionOutputKind.Waste => "Perda",
        _ => string.Empty
    };

    public decimal ReportedQuantity
    {
        get => _reportedQuantity;
        set
        {
            // Same rule as the lot input: only a real change outside loading reaches the owner.
            if (SetProperty(ref _reportedQuantity, value) && !_owner.IsLoading)
            {
                _owner.RowChanged();
            }
        }
    }

    public decimal AllocatedQuantity
    {
        get => _allocatedQuantity;
        private set => SetProperty(ref _allocatedQuantity, value);
    }

    public decimal RemainingQuantity
    {
        get => _remainingQuantity;
        private set => SetProperty(ref _remainingQuantity, value);
    }

    public decimal DifferenceToExpected
    {
        get => _differenceToExpected;
        private set => SetProperty(ref _differenceToExpected, value);
    }

    public string StatusName
    {
        get => _statusName;
        private set => SetProperty(ref _statusName, value);
    }

    public string StatusBackground
    {
        get => _statusBackground;
        private set => SetProperty(ref _statusBackground, value);
    }

    public string StatusForeground
    {
        get => _statusForeground;
        private set => SetProperty(ref _statusForeground, value);
    }

    /// <summary>
    /// RemainingQuantity is the part of the reported amount not yet allocated. Reported 50 and
    /// allocated 45 gives 5, "Por alocar"; allocated 52 gives -2, "Excesso". DifferenceToExpected
    /// compares reported with expected but plays no part in the status.
    /// </summary>
    internal void SetCalculated(decimal allocatedQuantity, bool isBalanced)
    {
        AllocatedQuantity = allocatedQuantity;
        RemainingQuantity = ReportedQuantity - allocatedQuantity;
        DifferenceToExpected = ReportedQuantity - ExpectedQuantity;

        if (isBalanced)
        {
            SetStatus("Alocado", "#E6F5E6", "#006400");
        }
        else if (RemainingQuantity > 0)
        {
            SetStatus("Por alocar", "#FFF8D2", "#8A6500");
        }
        else
        {
            SetStatus("Excesso", "#FFE6E6", "#8B0000");
        }
    }

    private void SetStatus(string name, string background, string foreground)
    {
        StatusName = name;
        StatusBackground = background;
        StatusForeground = foreground;
    }
}

/// <summary>
/// Links one output to one lot; descriptive properties read through to those rows, so they always
/// reflect the current lot and output objects.
/// </summary>
public sealed class ProductionAllocationRow : ObservableObject
{
    private readonly ProductionMassBalanceViewModel _owner;
    private readonly ProductionOutputRow _output;
    private readonly ProductionLotRow _lot;
    private decimal _quantity;
    private decimal _otherAllocatedOnBatch;
    private decimal _availableForThisOutput;
    private decimal _batchBalanceAfterThis;

    public ProductionAllocationRow(
        ProductionMassBalanceViewModel owner,
        ProductionOutputRow output,
        ProductionLotRow lot,
        decimal quantity)
    {
        _owner = owner;
        _output = output;
        _lot = lot;
        _quantity = quantity;
    }

    public Guid OutputId => _output.Id;
    public Guid LotId => _lot.Id;
    public string OutputReference => _output.Reference;
    public string BatchCode => _lot.BatchCode;
    public string EggProducerCode => _lot.EggProducerCode;
    public string EggProductionSystemName => _lot.EggProductionSystemName;
    public DateTime StartDateTime => _lot.StartDateTime;
    public ProductionOutputKind OutputKind => _output.Kind;
    /// <summary>
    /// Read live from the lot, but this row raises no notification when the lot's input changes;
    /// SetCalculated announces it explicitly.
    /// </summary>
    public decimal BatchInputQuantity => _lot.InputQuantity;

    public decimal Quantity
    {
        get => _quantity;
        set
        {
            if (SetProperty(ref _quantity, value) && !_owner.IsLoading)
            {
                _owner.RowChanged();
            }
        }
    }

    public decimal OtherAllocatedOnBatch
    {
        get => _otherAllocatedOnBatch;
        private set => SetProperty(ref _otherAllocatedOnBatch, value);
    }

    public decimal AvailableForThisOutput
    {
        get => _availableForThisOutput;
        private set => SetProperty(ref _availableForThisOutput, value);
    }

    public decimal BatchBalanceAfterThis
    {
        get => _batchBalanceAfterThis;
        private set => SetProperty(ref _batchBalanceAfterThis, value);
    }

    /// <summary>
    /// AvailableForThisOutput is the lot input minus otherAllocatedOnBatch, and
    /// BatchBalanceAfterThis also subtracts this row's Quantity. For input 100, other 60 and
    /// quantity 30, available is 40 and the balance after is 10; a negative balance means the lot
    /// is over-allocated.
    /// </summary>
    internal void SetCalculated(decimal otherAllocatedOnBatch)
    {
        OtherAllocatedOnBatch = otherAllocatedOnBatch;
        AvailableForThisOutput = BatchInputQuantity - otherAllocatedOnBatch;
        BatchBalanceAfterThis = BatchInputQuantity - otherAllocatedOnBatch - Quantity;
        // BatchInputQuantity is a pass-through property with no field, so bindings only refresh it
        // when this notification is raised here.
        OnPropertyChanged(nameof(BatchInputQuantity));
    }
}

/// <summary>
/// Copies the lot's values once at construction and does not observe the lot afterwards, so a new
/// instance is needed to reflect any later recalculation.
/// </summary>
public sealed class BatchBalanceRow
{
    public BatchBalanceRow(ProductionLotRow lot)
    {
        BatchCode = lot.BatchCode;
        InputQuantity = lot.InputQuantity;
        FinishedGoodsQuantity = lot.FinishedGoodsQuantity;
        ByproductQuantity = lot.ByproductQuantity;
        WasteQuantity = lot.WasteQuantity;
        AllocatedQuantity = lot.AllocatedQuantity;
        VarianceQuantity = lot.VarianceQuantity;
        StatusName = lot.StatusName;
        StatusBackground = lot.StatusBackground;
        StatusForeground = lot.StatusForeground;
    }

    public string BatchCode { get; }
    public decimal InputQuantity { get; }
    public decimal FinishedGoodsQuantity { get; }
    public decimal ByproductQuantity { get; }
    public decimal WasteQuantity { get; }
    public decimal AllocatedQuantity { get; }
    public decimal VarianceQuantity { get; }
    public string StatusName { get; }
    public string StatusBackground { get; }
    public string StatusForeground { get; }
}

/// <summary>
/// Immutable record of one reconciliation message; all four values are free text given by the
/// caller.
/// </summary>
public sealed class ReconciliationIssueRow
{
    public ReconciliationIssueRow(string severity, string scope, string reference, string message)
    {
        Severity = severity;
        Scope = scope;
        Reference = reference;
        Message = message;
    }

    public string Severity { get; }
    public string Scope { get; }
    public string Reference { get; }
    public string Message { get; }
}

/// <summary>
/// Pairs a display name with a tolerance quantity; both are fixed at construction.
/// </summary>
public sealed class ToleranceOption
{
    public ToleranceOption(string name, decimal quantity)
    {
        Name = name;
        Quantity = quantity;
    }

    public string Name { get; }
    public decimal Quantity { get; }
}
