/*
 * View models for an allocation grid where source batches are rows, allocation outputs are
 * columns, and each cell holds the quantity assigned from one batch to one output. Every stored
 * quantity is rounded to a whole number away from zero. The calculated balance and variance
 * properties raise change notifications whenever the quantities behind them change. A cell's
 * effective lock combines its own flag with its batch's and output's flags, and a batch lock
 * change asks every cell in that batch's Cells dictionary to refresh. Cell edits go through
 * SetQuantity, which can report the old and new quantity to a callback supplied at construction.
 */
using System.ComponentModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// View model for the source batch input.
    /// </summary>
    public sealed class SourceBatchViewModel : ObservableObject
    {
        private decimal _inputQuantity;
        private decimal _allocatedQuantity;
        private bool _isLocked;
        private bool _isSelected;

        /// <summary>
        /// Cells for this batch, keyed by output column key. The class never adds entries itself;
        /// it only reads them to refresh lock state and in GetCell.
        /// </summary>
        public Dictionary<string, AllocationCellViewModel> Cells { get; } = new();

        public SourceBatchViewModel(
            Guid productionBatchId,
            string batchCode,
            string tradeLotCode,
            string eggProducerCode,
            string eggProductionSystemName,
            DateTime? layDate,
            DateTime productionDate,
            decimal inputQuantity)
        {
            ProductionBatchId = productionBatchId;
            BatchCode = batchCode;
            TradeLotCode = tradeLotCode;
            EggProducerCode = eggProducerCode;
            EggProductionSystemName = eggProductionSystemName;
            LayDate = layDate;
            ProductionDate = productionDate;

            // Set through the property so the input is rounded to a whole number, e.g. 1200.5
            // becomes 1201.
            InputQuantity = inputQuantity;
        }

        public Guid ProductionBatchId { get; }

        public string BatchCode { get; }

        public string TradeLotCode { get; }

        public string EggProducerCode { get; }

        public string EggProductionSystemName { get; }

        public DateTime? LayDate { get; }

        public DateTime ProductionDate { get; }

        public decimal InputQuantity
        {
            get => _inputQuantity;
            set
            {
                // SetProperty compares the rounded value and returns false when nothing changed,
                // so setting 10.4 over a stored 10 raises no notifications at all.
                if (!SetProperty(
                    ref _inputQuantity,
                    decimal.Round(value, 0, MidpointRounding.AwayFromZero)))
                {
                    return;
                }

                // The four calculated properties have no backing field, so they are announced here
                // so that bindings re-read them.
                OnPropertyChanged(nameof(RemainingQuantity));
                OnPropertyChanged(nameof(AllocatedPercent));
                OnPropertyChanged(nameof(IsBalanced));
                OnPropertyChanged(nameof(IsOverAllocated));
            }
        }

        public decimal AllocatedQuantity
        {
            get => _allocatedQuantity;
            set
            {
                if (!SetProperty(
                    ref _allocatedQuantity,
                    decimal.Round(value, 0, MidpointRounding.AwayFromZero)))
                {
                    return;
                }

                // Same dependent notifications as for InputQuantity, because each calculated value
                // uses both quantities.
                OnPropertyChanged(nameof(RemainingQuantity));
                OnPropertyChanged(nameof(AllocatedPercent));
                OnPropertyChanged(nameof(IsBalanced));
                OnPropertyChanged(nameof(IsOverAllocated));
            }
        }

        public decimal RemainingQuantity =>
            InputQuantity - AllocatedQuantity;

        /// <summary>
        /// Returns 0 when the input is 0 to avoid dividing by zero; otherwise, e.g., 250 of 1000
        /// gives 25, and over-allocation gives more than 100.
        /// </summary>
        public decimal AllocatedPercent =>
            InputQuantity == 0
                ? 0
                : AllocatedQuantity / InputQuantity
                  * 100;

        public bool IsBalanced =>
            RemainingQuantity == 0;

        /// <summary>
        /// A negative remainder means more was allocated than was input, e.g. 1000 input with 1050
        /// allocated leaves -50.
        /// </summary>
        public bool IsOverAllocated =>
            RemainingQuantity < 0;

        public bool IsLocked
        {
            get => _isLocked;
            set
            {
                if (!SetProperty(ref _isLocked, value))
                {
                    return;
                }

                // Cells compute IsLocked from this flag too, so each one is told to re-announce
                // IsLocked and CanEdit.
                foreach (var cell in Cells.Values)
                {
                    cell.RefreshLockState();
                }
            }
        }

        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }

        public AllocationCellViewModel GetCell(
            string outputColumnKey)
        {
            // Throws KeyNotFoundException when no cell has been registered under the key.
            return Cells[outputColumnKey];
        }
    }

    /// <summary>
    /// View model for an allocation output (allocation target).
    /// </summary>
    public sealed class AllocationOutputViewModel : ObservableObject
    {
        private decimal _expectedQuantity;
        private decimal _allocatedQuantity;
        private bool _isLocked;
        private bool _requiresReasonCode;
        private string _defaultReasonCode = string.Empty;

        public AllocationOutputViewModel(
            Guid id,
            string code,
            string description,
            AllocationOutputCategory category,
            decimal expectedQuantity,
            string? productReference = null,
            string? productName = null,
            string? lotCode = null)
        {
            Id = id;
            // The "N" format gives 32 hex digits without hyphens, so the key is the letter O
            // followed by the id.
            ColumnKey = "O" + id.ToString("N");
            Code = code;
            Description = description;
            Category = category;
            ExpectedQuantity = expectedQuantity;
            ProductReference = productReference ?? string.Empty;
            // Falls back to the description when no product name is given, while the reference and
            // lot code fall back to empty strings.
            ProductName = productName ?? description;
            LotCode = lotCode ?? string.Empty;
        }

        public Guid Id { get; }

        public string ColumnKey { get; }

        public string Code { get; }

        public string Description { get; }

        public string ProductReference { get; }

        public string ProductName { get; }

        public string LotCode { get; }

        public AllocationOutputCategory Category { get; }

        public decimal ExpectedQuantity
        {
            get => _expectedQuantity;
            set
            {
                // Rounded like the batch quantities; HeaderText is also re-announced because it
                // shows this value.
                if (!SetProperty(
                    ref _expectedQuantity,
                    decimal.Round(value, 0, MidpointRounding.AwayFromZero)))
                {
                    return;
                }

                OnPropertyChanged(
                    nameof(VarianceQuantity));
                OnPropertyChanged(
                    nameof(VariancePercent));
                OnPropertyChanged(
                    nameof(HeaderText));
            }
        }

        public decimal AllocatedQuantity
        {
            get => _allocatedQuantity;
            set
            {
                if (!SetProperty(
                    ref _allocatedQuantity,
                    decimal.Round(value, 0, MidpointRounding.AwayFromZero)))
                {
                    return;
                }

                OnPropertyChanged(
                    nameof(VarianceQuantity));
                OnPropertyChanged(
                    nameof(VariancePercent));
            }
        }

        public decimal VarianceQuantity =>
            ExpectedQuantity - AllocatedQuantity;

        /// <summary>
        /// With zero expected, any allocation counts as 100 percent. Otherwise the result is the
        /// variance as a share of the expected amount, e.g. expected 1000 with 900 allocated gives
        /// 10, and with 1100 allocated gives -10.
        /// </summary>
        public decimal VariancePercent =>
            ExpectedQuantity == 0
                ? AllocatedQuantity == 0 ? 0 : 100
                : VarianceQuantity /
                  ExpectedQuantity
                  * 100;

        public bool RequiresReasonCode
        {
            get => _requiresReasonCode;
            set => SetProperty(
                ref _requiresReasonCode,
                value);
        }

        public string DefaultReasonCode
        {
            get => _defaultReasonCode;
            set => SetProperty(
                ref _defaultReasonCode,
                value);
        }

        public bool IsLocked
        {
            get => _isLocked;
            set => SetProperty(
                ref _isLocked,
                value);
        }

        /// <summary>
        /// Two lines: the code, then the expected quantity with group separators and no decimals,
        /// formatted by the current culture, e.g. 1,200.
        /// </summary>
        public string HeaderText =>
            $"{Code}\n{ExpectedQuantity:N0}";
    }

    /// <summary>
    ///  Allocation of source batch to production output (allocation target).
    /// </summary>
    public sealed class AllocationCellViewModel
        : ObservableObject
    {
        /// <summary>
        /// Optional callback that receives the cell, the old quantity and the new quantity after a
        /// notifying change; it may be null.
        /// </summary>
        private readonly Action<
            AllocationCellViewModel,
            decimal,
            decimal>? _quantityChanged;

        private decimal _quantity;
        private AllocationMethod _allocationMethod;
        private bool _isManualOverride;
        private bool _isLocked;
        private DateTimeOffset? _lastChangedAt;
        private string _reasonCode = string.Empty;
        private string _comment = string.Empty;
        private string _lastChangedBy = string.Empty;

        public AllocationCellViewModel(
            SourceBatchViewModel sourceBatch,
            AllocationOutputViewModel output,
            Action<
                    AllocationCellViewModel,
                    decimal,
                    decimal>
                ? quantityChanged)
        {
            SourceBatch = sourceBatch;
            Output = output;
            _quantityChanged = quantityChanged;
        }

        public SourceBatchViewModel SourceBatch { get; }

        public AllocationOutputViewModel Output { get; }

        public decimal Quantity
        {
            get => _quantity;
            // Direct edits through this property are recorded as manual overrides and notify the
            // callback whenever they change anything.
            set => SetQuantity(
                value,
                AllocationMethod.Manual,
                true,
                notifyExternalChange: true);
        }

        public string ReasonCode
        {
            get => _reasonCode;
            set => SetProperty(
                ref _reasonCode,
                value);
        }

        public string Comment
        {
            get => _comment;
            set => SetProperty(
                ref _comment,
                value);
        }

        public AllocationMethod AllocationMethod
        {
            get => _allocationMethod;
            private set => SetProperty(
                ref _allocationMethod,
                value);
        }

        public bool IsManualOverride
        {
            get => _isManualOverride;
            private set => SetProperty(
                ref _isManualOverride,
                value);
        }

        public bool IsLocked
        {
            get
            {
                // The effective lock combines the cell's own flag with the batch and output locks,
                // so a locked row or column blocks edits here.
                return _isLocked || SourceBatch.IsLocked || Output.IsLocked;
            }
            set
            {
                // Only the cell's own flag is stored here; a batch lock change reaches the UI
                // through RefreshLockState.
                if (SetProperty(ref _isLocked, value))
                {
                    OnPropertyChanged(nameof(CanEdit));
                }
            }
        }

        public bool CanEdit => !IsLocked;

        public DateTimeOffset? LastChangedAt
        {
            get => _lastChangedAt;
            private set => SetProperty(
                ref _lastChangedAt,
                value);
        }

        public string LastChangedBy
        {
            get => _lastChangedBy;
            private set => SetProperty(
                ref _lastChangedBy,
                value);
        }

        public void SetQuantity(
            decimal value,
            AllocationMethod method,
            bool isManualOverride,
            bool notifyExternalChange,
            string changedBy = "demo.operator")
        {
            // A locked cell silently ignores every change, including Clear.
            if (IsLocked)
            {
                return;
            }

            var normalized = decimal.Round(
                value,
                0,
                MidpointRounding.AwayFromZero);

            // After rounding, negatives become zero, e.g. -3.6 rounds to -4 and is stored as 0,
            // while 12.5 becomes 13.
            if (normalized < 0)
            {
                normalized = 0;
            }

            // A write is skipped only when quantity, method and override flag all match, so
            // setting the same quantity with a different method still records a change.
            if (_quantity == normalized
                && AllocationMethod == method
                && IsManualOverride == isManualOverride)
            {
                return;
            }

            // Captured before the overwrite so the callback can receive both values.
            var oldValue = _quantity;

            // The field is written directly rather than through SetProperty, which is why Quantity
            // is announced explicitly below.
            _quantity = normalized;
            AllocationMethod = method;
            IsManualOverride = isManualOverride;
            // Uses the local clock time together with its offset.
            LastChangedAt = DateTimeOffset.Now;
            LastChangedBy = changedBy;

            OnPropertyChanged(nameof(Quantity));

            // Passing false updates the cell and its change stamp without invoking the callback.
            if (notifyExternalChange)
            {
                _quantityChanged?.Invoke(
                    this,
                    oldValue,
                    normalized);
            }
        }

        public void Clear(bool notifyExternalChange = true)
        {
            // Resets to zero with no method and no override flag, attributed to "system".
            SetQuantity(
                0,
                AllocationMethod.None,
                false,
                notifyExternalChange,
                "system");
        }

        public void RefreshLockState()
        {
            // Called when the batch lock changes, because IsLocked reads parent state that raises
            // no event on this cell.
            OnPropertyChanged(nameof(IsLocked));
            OnPropertyChanged(nameof(CanEdit));
        }
    }
}
