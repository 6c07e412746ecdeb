/*
 * Drives a screen that reconciles a grading run's output against per-supplier batch allocations.
 * It holds the grading runs and suppliers, tracks the selected production date, run and supplier,
 * and exposes five commands that forward work to the selected supplier or to a single allocation
 * row. The constructor builds the commands first, then loads a fixed demo data set whose last step
 * selects the first supplier. Command availability is recomputed only through NotifyCommandStates,
 * which runs when the selected supplier changes and whenever a supplier added through AddSupplier
 * raises CalculatedValuesChanged. GradingRunViewModel is a read-only record of one run with a
 * formatted label.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// Owns no reconciliation arithmetic itself. Every command body is a null-guarded call into
    /// SupplierReconciliationViewModel or BatchAllocationRowViewModel.
    /// </summary>
    public sealed class ProductionMassBalanceReconciliation4VM : ObservableObject
    {
        private DateTime _selectedProductionDate;
        private GradingRunViewModel? _selectedGradingRun;
        private SupplierReconciliationViewModel? _selectedSupplier;

        public ProductionMassBalanceReconciliation4VM()
        {
            // The commands must exist before LoadDemoData runs. Setting SelectedSupplier there
            // calls NotifyCommandStates, which would hit null command properties if this order
            // were swapped.
            AutoAllocateSelectedSupplierCommand = new RelayCommand(AutoAllocateSelectedSupplier, HasSelectedSupplier);
            ClearSelectedSupplierCommand = new RelayCommand(ClearSelectedSupplier, HasSelectedSupplier);
            BalanceResidualToSelectedBatchCommand = new RelayCommand(BalanceResidualToSelectedBatch, CanBalanceResidualToSelectedBatch);
            BalanceResidualToBatchCommand = new RelayCommand<BatchAllocationRowViewModel>(BalanceResidualToBatch, CanBalanceResidualToBatch);
            SetExpectedDefectsCommand = new RelayCommand<BatchAllocationRowViewModel>(SetExpectedDefects, CanSetExpectedDefects);

            LoadDemoData();
        }

        public ObservableCollection<GradingRunViewModel> GradingRuns { get; } = [];
        public ObservableCollection<SupplierReconciliationViewModel> Suppliers { get; } = [];

        public IRelayCommand AutoAllocateSelectedSupplierCommand { get; }
        public IRelayCommand ClearSelectedSupplierCommand { get; }
        public IRelayCommand BalanceResidualToSelectedBatchCommand { get; }
        public IRelayCommand<BatchAllocationRowViewModel> BalanceResidualToBatchCommand { get; }
        public IRelayCommand<BatchAllocationRowViewModel> SetExpectedDefectsCommand { get; }

        public DateTime SelectedProductionDate
        {
            get => _selectedProductionDate;
            // Only the calendar day is stored, so a value carrying a time of day compares equal to
            // midnight of that day. Setting the same day again raises no change notification.
            set => SetProperty(ref _selectedProductionDate, value.Date);
        }

        public GradingRunViewModel? SelectedGradingRun
        {
            get => _selectedGradingRun;
            set => SetProperty(ref _selectedGradingRun, value);
        }

        public SupplierReconciliationViewModel? SelectedSupplier
        {
            get => _selectedSupplier;
            set
            {
                // SetProperty returns false when the new value equals the current one.
                // Re-selecting the same supplier therefore skips the command refresh.
                if (!SetProperty(ref _selectedSupplier, value))
                {
                    return;
                }

                // Every command's CanExecute reads SelectedSupplier or a row argument. Bound
                // controls re-query their enabled state only when NotifyCanExecuteChanged is
                // called here.
                NotifyCommandStates();
            }
        }

        private void LoadDemoData()
        {
            // The setter strips any time part. This value is already at midnight, so it is stored
            // as given.
            SelectedProductionDate = new DateTime(2008, 7, 6);

            var gradingRun = new GradingRunViewModel(
                code: "GRD-20080706-01",
                graderName: "MOBA 01",
                startedAt: new DateTime(2008, 7, 6, 12, 47, 12),
                finishedAt: new DateTime(2008, 7, 6, 12, 49, 8));

            GradingRuns.Add(gradingRun);
            // Selecting the run directly is safe because this property triggers no command
            // refresh. Only SelectedSupplier does.
            SelectedGradingRun = gradingRun;

            var supplier1 = new SupplierReconciliationViewModel(
                supplierCode: "MM01",
                supplierName: "McMullet",
                productionSystemName: "Bio",
                mapReference: "Supply 1 / Ticket 100",
                traceCode: "1 1 / 100",
                targets:
                [
                    new CategoryTarget(OutputCategory.XLarge, "XL", "XLarge", 486m, 37.460m),
                    new CategoryTarget(OutputCategory.Large, "L", "Large", 938m, 64.906m),
                    new CategoryTarget(OutputCategory.Medium, "M", "Medium", 850m, 50.322m),
                    new CategoryTarget(OutputCategory.Small, "S", "Small", 861m, 42.609m),
                    new CategoryTarget(OutputCategory.Peewee, "PW", "Peewee", 405m, 17.057m),
                    new CategoryTarget(OutputCategory.Cracked, "Part.", "Partidos", 0m, 0m),
                    new CategoryTarget(OutputCategory.Dirty, "Sujos", "Sujos", 0m, 0m),
                    new CategoryTarget(OutputCategory.OffGrade, "Quebra", "Quebras / não aproveitado", 0m, 0m)
                ]);

            // Each row is constructed with its owning supplier as the first argument. It is added
            // to that supplier's AllocationRows before the supplier is registered.
            supplier1.AllocationRows.Add(new BatchAllocationRowViewModel(supplier1, "RF 0806/001", "OP-080706-A", "1", new DateTime(2008, 7, 6), "0PT-MCM-1", 2060m)
            {
                XLarge = 260m,
                Large = 520m,
                Medium = 470m,
                Small = 480m,
                Peewee = 235m
            });

            supplier1.AllocationRows.Add(new BatchAllocationRowViewModel(supplier1, "RF 0806/002", "OP-080706-B", "2", new DateTime(2008, 7, 6), "0PT-MCM-2", 1480m)
            {
                XLarge = 165m,
                Large = 330m,
                Medium = 310m,
                Small = 330m,
                Peewee = 145m
            });

            var supplier2 = new SupplierReconciliationViewModel(
                supplierCode: "QN02",
                supplierName: "Quinta Nova",
                productionSystemName: "Solo",
                mapReference: "Supply 2 / Manual defect sheet",
                traceCode: "2 1 / 2 2",
                targets:
                [
                    new CategoryTarget(OutputCategory.XLarge, "XL", "XLarge", 610m, 47.092m),
                    new CategoryTarget(OutputCategory.Large, "L", "Large", 1440m, 99.792m),
                    new CategoryTarget(OutputCategory.Medium, "M", "Medium", 1695m, 100.005m),
                    new CategoryTarget(OutputCategory.Small, "S", "Small", 1032m, 51.084m),
                    new CategoryTarget(OutputCategory.Peewee, "PW", "Peewee", 362m, 15.235m),
                    new CategoryTarget(OutputCategory.Cracked, "Part.", "Partidos", 42m, 0m),
                    new CategoryTarget(OutputCategory.Dirty, "Sujos", "Sujos", 85m, 0m),
                    new CategoryTarget(OutputCategory.OffGrade, "Quebra", "Quebras / não aproveitado", 10m, 0m)
                ]);

            supplier2.AllocationRows.Add(new BatchAllocationRowViewModel(supplier2, "RF 0806/003", "OP-080706-C", "A1", new DateTime(2008, 7, 6), "2PT-QN-A1", 1880m)
            {
                XLarge = 215m,
                Large = 510m,
                Medium = 590m,
                Small = 365m,
                Peewee = 125m,
                Cracked = 13m,
                Dirty = 28m,
                OffGrade = 3m
            });

            supplier2.AllocationRows.Add(new BatchAllocationRowViewModel(supplier2, "RF 0806/004", "OP-080706-D", "A2", new DateTime(2008, 7, 6), "2PT-QN-A2", 2065m)
            {
                XLarge = 234m,
                Large = 555m,
                Medium = 655m,
                Small = 399m,
                Peewee = 140m,
                Cracked = 16m,
                Dirty = 33m,
                OffGrade = 4m
            });

            supplier2.AllocationRows.Add(new BatchAllocationRowViewModel(supplier2, "RF 0806/005", "OP-080706-E", "B1", new DateTime(2008, 7, 6), "2PT-QN-B1", 1331m)
            {
                XLarge = 150m,
                Large = 350m,
                Medium = 430m,
                Small = 250m,
                Peewee = 90m,
                Cracked = 10m,
                Dirty = 22m,
                OffGrade = 2m
            });

            // Registration comes after all rows are added, so the refresh inside AddSupplier sees
            // the complete row set.
            AddSupplier(supplier1);
            AddSupplier(supplier2);

            // Selection happens last, once both suppliers are in the list. On an empty list
            // FirstOrDefault yields null, and every supplier-dependent command stays disabled.
            SelectedSupplier = Suppliers.FirstOrDefault();
        }

        private void AddSupplier(SupplierReconciliationViewModel supplier)
        {
            // The handler is attached before RefreshCalculatedValues. Any event that refresh
            // raises already updates command states. The lambda keeps this view model referenced
            // by each supplier.
            supplier.CalculatedValuesChanged += (_, _) => NotifyCommandStates();
            supplier.RefreshCalculatedValues();
            Suppliers.Add(supplier);
        }

        /// <summary>
        /// This gates both the auto-allocate and clear commands.
        /// </summary>
        private bool HasSelectedSupplier() => SelectedSupplier is not null;
        /// <summary>
        /// This reads the supplier's SelectedAllocationRow. The result is re-evaluated only when
        /// NotifyCommandStates runs, that is, on a supplier change or a CalculatedValuesChanged
        /// event.
        /// </summary>
        private bool CanBalanceResidualToSelectedBatch() => SelectedSupplier?.SelectedAllocationRow is not null;
        /// <summary>
        /// The toolkit passes the command parameter here. A null row, or no selected supplier,
        /// disables the command.
        /// </summary>
        private bool CanBalanceResidualToBatch(BatchAllocationRowViewModel? row) => SelectedSupplier is not null && row is not null;
        /// <summary>
        /// This is static because setting defects works on the row alone and needs no selected
        /// supplier.
        /// </summary>
        private static bool CanSetExpectedDefects(BatchAllocationRowViewModel? row) => row is not null;

        private void AutoAllocateSelectedSupplier()
        {
            SelectedSupplier?.AutoAllocateByInputShare();
        }

        private void ClearSelectedSupplier()
        {
            SelectedSupplier?.ClearAllocations();
        }

        private void BalanceResidualToSelectedBatch()
        {
            // This routes through the parameterised path, so both balancing commands end in the
            // same supplier call.
            BalanceResidualToBatch(SelectedSupplier?.SelectedAllocationRow);
        }

        private void BalanceResidualToBatch(BatchAllocationRowViewModel? row)
        {
            // With no supplier selected the call is skipped entirely.
            SelectedSupplier?.BalanceResidualToBatch(row);
        }

        private static void SetExpectedDefects(BatchAllocationRowViewModel? row)
        {
            row?.SetExpectedDefects();
        }

        private void NotifyCommandStates()
        {
            AutoAllocateSelectedSupplierCommand.NotifyCanExecuteChanged();
            ClearSelectedSupplierCommand.NotifyCanExecuteChanged();
            BalanceResidualToSelectedBatchCommand.NotifyCanExecuteChanged();
            BalanceResidualToBatchCommand.NotifyCanExecuteChanged();
            SetExpectedDefectsCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// Immutable after construction and raises no change notifications. Bindings read its values
    /// once.
    /// </summary>
    public sealed class GradingRunViewModel
    {
        public GradingRunViewModel(string code, string graderName, DateTime startedAt, DateTime finishedAt)
        {
            Code = code;
            GraderName = graderName;
            StartedAt = startedAt;
            FinishedAt = finishedAt;
        }

        public string Code { get; }
        public string GraderName { get; }
        public DateTime StartedAt { get; }
        public DateTime FinishedAt { get; }
        /// <summary>
        /// The format drops seconds and uses a 24-hour clock. For example, start 12:47:12 and
        /// finish 12:49:08 with code R1 and grader G gives "R1 - G (12:47-12:49)".
        /// </summary>
        public string DisplayName => $"{Code} - {GraderName} ({StartedAt:HH:mm}-{FinishedAt:HH:mm})";
    }
}
