/*
 * Grader output lines for the third reconciliation screen, and their per-batch allocation cells. A
 * line reports packages times units per package plus loose eggs. RecalculateAutomaticAllocations
 * spreads what manual and locked cells leave over across the batches included in automatic
 * allocation, in proportion to their input quantity. Stored quantities pass through the owner's
 * NormalizeEggQuantity, and user-facing changes call the owner's NotifyUserValueChanged. The
 * owner's IsRecalculating flag lets a cell tell a user's Quantity write, which marks it manual,
 * from one made during a recalculation.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.ViewModels
{
    public sealed class GraderOutputLineViewModel : ObservableObject
    {
        private readonly ProductionMassBalanceReconciliation3VM _owner;
        private decimal _packageQuantity;
        private decimal _looseQuantity;
        /// <summary>
        /// Automatic allocation starts on. When it is off, RecalculateAutomaticAllocations leaves
        /// every cell of the line as it is.
        /// </summary>
        private bool _useAutoAllocation = true;

        public GraderOutputLineViewModel(
            ProductionMassBalanceReconciliation3VM owner,
            string productReference,
            string productName,
            string eggGrade,
            string eggSize,
            decimal unitsPerPackage,
            decimal packageQuantity,
            decimal looseQuantity)
        {
            _owner = owner;
            ProductReference = productReference;
            ProductName = productName;
            EggGrade = eggGrade;
            EggSize = eggSize;
            // Normalized like later edits, but set on the fields, so the owner is not notified
            // while the line is built.
            UnitsPerPackage = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(unitsPerPackage);
            _packageQuantity = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(packageQuantity);
            _looseQuantity = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(looseQuantity);
        }

        public ObservableCollection<OutputBatchAllocationViewModel> Allocations { get; } = [];
        public string ProductReference { get; }
        public string ProductName { get; }
        public string EggGrade { get; }
        public string EggSize { get; }
        public decimal UnitsPerPackage { get; }

        public bool UseAutoAllocation
        {
            get => _useAutoAllocation;
            set
            {
                if (SetProperty(ref _useAutoAllocation, value))
                {
                    _owner.NotifyUserValueChanged();
                }
            }
        }

        public decimal PackageQuantity
        {
            get => _packageQuantity;
            set
            {
                decimal normalized = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
                if (SetProperty(ref _packageQuantity, normalized))
                {
                    // ReportedQuantity and the status depend on the quantities, so they are
                    // re-notified before the owner is told.
                    RefreshOwnComputedProperties();
                    _owner.NotifyUserValueChanged();
                }
            }
        }

        public decimal LooseQuantity
        {
            get => _looseQuantity;
            set
            {
                decimal normalized = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
                if (SetProperty(ref _looseQuantity, normalized))
                {
                    RefreshOwnComputedProperties();
                    _owner.NotifyUserValueChanged();
                }
            }
        }

        /// <summary>
        /// Example: 10 packages of 30 plus 5 loose give 305.
        /// </summary>
        public decimal ReportedQuantity => PackageQuantity * UnitsPerPackage + LooseQuantity;

        public decimal AllocatedQuantity => Allocations.Sum(x => x.Quantity);

        public decimal RemainingQuantity => ReportedQuantity - AllocatedQuantity;

        /// <summary>
        /// Exact comparison with zero: any remainder, however small, shows as to allocate or
        /// over-allocated.
        /// </summary>
        public string StatusName
            => RemainingQuantity == 0m ? "Completo" :
               RemainingQuantity > 0m ? "Por alocar" :
               "Sobrealocado";

        /// <summary>
        /// Colour strings for the same three states as StatusName.
        /// </summary>
        public string StatusBackground
            => RemainingQuantity == 0m ? "#E6F5E6" :
               RemainingQuantity > 0m ? "#FFF8D2" :
               "#FFE6E6";

        public string StatusForeground
            => RemainingQuantity == 0m ? "#006400" :
               RemainingQuantity > 0m ? "#B8860B" :
               "#8B0000";

        internal void RecalculateAutomaticAllocations()
        {
            if (!UseAutoAllocation)
            {
                return;
            }

            // Manual cells and cells of locked batches keep their quantity, and their total is
            // subtracted from the target.
            var manualRows = Allocations
                .Where(x => x.IsManual || x.Batch.IsLocked)
                .ToList();

            // Automatic cells of batches excluded from automatic allocation are set to zero.
            foreach (var row in Allocations.Where(x => !x.IsManual && !x.Batch.IsLocked && !x.Batch.IncludeInAutoAllocation))
            {
                row.SetQuantityFromAuto(0m);
            }

            var autoRows = Allocations
                .Where(x => !x.IsManual && !x.Batch.IsLocked && x.Batch.IncludeInAutoAllocation)
                .ToList();

            decimal manualTotal = manualRows.Sum(x => x.Quantity);
            // Never negative: when manual and locked cells already exceed the reported quantity,
            // the automatic cells get 0.
            decimal target = Math.Max(0m, ReportedQuantity - manualTotal);
            decimal sourceBase = autoRows.Sum(x => x.Batch.InputQuantity);

            // With no eligible cells, or no input to weight by, the eligible cells are set to
            // zero.
            if (autoRows.Count == 0 || sourceBase == 0m)
            {
                foreach (var row in autoRows)
                {
                    row.SetQuantityFromAuto(0m);
                }

                return;
            }

            decimal assigned = 0m;

            for (int index = 0; index < autoRows.Count; index++)
            {
                var row = autoRows[index];

                // Each cell but the last gets its batch's share of the target, and the last takes
                // the rest so the cells add up to it. Example: reported 1000 and manual 100 give a
                // target of 900; with inputs 2000 and 1000 the first gets 600 and the last 900 −
                // 600 = 300.
                decimal quantity = index == autoRows.Count - 1
                    ? target - assigned
                    : ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(target * row.Batch.InputQuantity / sourceBase);

                // Clamped at zero in case earlier shares already reach past the target and leave
                // the last a negative rest.
                quantity = Math.Max(0m, quantity);
                assigned += quantity;

                row.SetQuantityFromAuto(quantity);
            }
        }

        internal void RefreshComputedProperties()
        {
            RefreshOwnComputedProperties();

            foreach (var allocation in Allocations)
            {
                allocation.RefreshComputedProperties();
            }
        }

        private void RefreshOwnComputedProperties()
        {
            OnPropertyChanged(nameof(ReportedQuantity));
            OnPropertyChanged(nameof(AllocatedQuantity));
            OnPropertyChanged(nameof(RemainingQuantity));
            OnPropertyChanged(nameof(StatusName));
            OnPropertyChanged(nameof(StatusBackground));
            OnPropertyChanged(nameof(StatusForeground));
        }
    }

    public sealed class OutputBatchAllocationViewModel : ObservableObject
    {
        private readonly ProductionMassBalanceReconciliation3VM _owner;
        private decimal _quantity;
        private bool _isManual;

        public OutputBatchAllocationViewModel(
            ProductionMassBalanceReconciliation3VM owner,
            GraderOutputLineViewModel output,
            ProductionBatchAllocationViewModel batch)
        {
            _owner = owner;
            Output = output;
            Batch = batch;
        }

        public GraderOutputLineViewModel Output { get; }
        public ProductionBatchAllocationViewModel Batch { get; }

        public bool IsManual
        {
            get => _isManual;
            set
            {
                if (SetProperty(ref _isManual, value))
                {
                    _owner.NotifyUserValueChanged();
                }
            }
        }

        public decimal Quantity
        {
            get => _quantity;
            set
            {
                decimal normalized = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
                if (SetProperty(ref _quantity, normalized))
                {
                    // A write outside a recalculation counts as a user edit and pins the cell as
                    // manual, so later automatic splits leave it alone.
                    if (!_owner.IsRecalculating)
                    {
                        IsManual = true;
                    }

                    _owner.NotifyUserValueChanged();
                }
            }
        }

        /// <summary>
        /// Fraction of the line's reported quantity, e.g. 300 of 1200 gives 0.25. It is 0 when
        /// nothing is reported, avoiding a division by zero.
        /// </summary>
        public decimal AllocationPercent => Output.ReportedQuantity == 0m ? 0m : Quantity / Output.ReportedQuantity;

        /// <summary>
        /// Recalculation path: it writes the field without marking the cell manual or notifying the
        /// owner, then re-raises the computed properties.
        /// </summary>
        internal void SetQuantityFromAuto(decimal value)
        {
            decimal normalized = ProductionMassBalanceReconciliation3VM.NormalizeEggQuantity(value);
            if (SetProperty(ref _quantity, normalized))
            {
                RefreshComputedProperties();
            }
        }

        internal void RefreshComputedProperties()
        {
            OnPropertyChanged(nameof(Quantity));
            OnPropertyChanged(nameof(AllocationPercent));
            // Batch is re-raised too, so bindings through it re-read the batch's values.
            OnPropertyChanged(nameof(Batch));
        }
    }
}
