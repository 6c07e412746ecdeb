/*
 * Builds a fixed, in-memory reconciliation screen state for the designer: one grader option, two
 * egg supplies and totals derived from them. The constructor fills the collections, and the
 * read-only totals and summary text are recomputed from Supplies on every read. The first supply's
 * numbers line up and the second's do not. The class raises no change notifications, so values set
 * after a binding first reads them are not pushed to the view.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Backoffice.UI.ViewModels
{
    // Designer-only mock data for the production mass-balance reconciliation UI.
    // This keeps the XAML renderable immediately.
    public sealed class DesignProductionMassBalanceReconciliationViewModel
    {
        public DateTime? ReconciliationDate { get; set; }

        public ObservableCollection<GraderOptionModel> Graders { get; } = new();

        public GraderOptionModel? SelectedEggGrader { get; set; }

        public ObservableCollection<SupplyReconciliationModel> Supplies { get; } = new();

        public SupplyReconciliationModel? SelectedSupply { get; set; }

        public int TotalPaperEggs => Supplies.Sum(x => x.PaperTotalEggs);
        public int TotalAllocatedEggs => Supplies.Sum(x => x.AllocatedEggs);
        /// <summary>
        /// Absolute values are summed so that a shortage on one supply and a surplus on another add
        /// together instead of cancelling out.
        /// </summary>
        public int TotalOriginDifferenceEggs => Supplies.Sum(x => Math.Abs(x.OriginDifferenceEggs));
        /// <summary>
        /// Each supply adds two absolute gaps, so neither can hide the other even when they have
        /// opposite signs.
        /// </summary>
        public int TotalOutputDifferenceEggs => Supplies.Sum(x => Math.Abs(x.PaperAllocationDifferenceEggs) + Math.Abs(x.FinishedProductDifferenceEggs));
        public int ConfirmedSupplyCount => Supplies.Count(x => x.IsConfirmed);
        public int OpenIssueCount => Supplies.Count(x => x.HasBlockingIssue);

        /// <summary>
        /// N0 formats with group separators and no decimals, following the current culture, so 3800
        /// can show as "3,800" or "3 800".
        /// </summary>
        public string LoadedContextText =>
            $"{Supplies.Count:N0} fornecimentos · {ConfirmedSupplyCount:N0} confirmados · " +
            $"papel {TotalPaperEggs:N0} · alocado {TotalAllocatedEggs:N0} · origem Δ {TotalOriginDifferenceEggs:N0}";

        public DesignProductionMassBalanceReconciliationViewModel()
        {
            ReconciliationDate = DateTime.Today;

            Graders.Add(new GraderOptionModel("MOB-A", "Moba Omnia 330", 330001ul, 6, 18));

            // FirstOrDefault gives null if no grader was added, which the nullable property
            // allows.
            SelectedEggGrader = Graders.FirstOrDefault();

            var supply1 = CreateBalancedSupply();
            var supply2 = CreateOriginShortageSupply();

            Supplies.Add(supply1);
            Supplies.Add(supply2);

            // Selection is set only after both supplies are in the collection, so the selected
            // item is one of its members.
            SelectedSupply = supply1;
        }

        private static SupplyReconciliationModel CreateBalancedSupply()
        {
            var supply = new SupplyReconciliationModel(
                supplyNumber: "F-001",
                paperReference: "Papel 1",
                supplierCode: "MM",
                supplierName: "Quinta do Vale",
                producerCode: "100 / MM01",
                traceCode: "0-PT-100-MM01",
                productionSystem: "Bio",
                layDate: DateTime.Today.AddDays(-1),
                startTime: TodayAt(12, 47, 0),
                stopTime: TodayAt(12, 58, 0),
                tracksText: "Pistas 1-4",
                infeedText: "Pallets em stock",
                wmsProductionStateText: "Fechado");

            // These eight counts add up to 1800, the same as the two stock pallets below (1000 +
            // 800).
            AddPaperLines(supply, 120, 520, 700, 300, 100, 30, 20, 10);

            supply.StockOriginLines.Add(new StockOriginLineModel("PAL-MM-001", "OVO-BIO-100-01", "Stock ovos", DateTime.Today.AddDays(-1), 1000, true));
            supply.StockOriginLines.Add(new StockOriginLineModel("PAL-MM-002", "OVO-BIO-100-02", "Stock ovos", DateTime.Today.AddDays(-1), 800, true));

            // The last numbers of the two allocation lines, 930 and 870, also total 1800.
            supply.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00421", "LC-24-0810", "Pav. 1", DateTime.Today.AddDays(-1), "Concluído", 900, 30, 930));
            supply.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00422", "LC-24-0811", "Pav. 1", DateTime.Today.AddDays(-1), "Concluído", 840, 28, 870));

            // Called last, once paper, stock-origin and allocation lines are all attached to the
            // supply.
            supply.AutoAllocate();

            return supply;
        }

        private static SupplyReconciliationModel CreateOriginShortageSupply()
        {
            var supply = new SupplyReconciliationModel(
                supplyNumber: "F-002",
                paperReference: "Papel 2",
                supplierCode: "SF",
                supplierName: "Sunny Farm",
                producerCode: "200 / SF17",
                traceCode: "1-PT-200-SF17",
                productionSystem: "Ar livre",
                layDate: DateTime.Today.AddDays(-1),
                startTime: TodayAt(13, 11, 0),
                stopTime: TodayAt(13, 44, 0),
                tracksText: "Pistas 5-6",
                infeedText: "Pallets em stock",
                wmsProductionStateText: "Fechado");

            // These counts add up to 2000, while only one 1000-egg pallet is listed as stock
            // origin below.
            AddPaperLines(supply, 100, 520, 900, 360, 60, 35, 20, 5);

            supply.StockOriginLines.Add(new StockOriginLineModel("PAL-SF-019", "OVO-LV-200-19", "Stock ovos", DateTime.Today.AddDays(-1), 1000, true));

            // The last numbers of these lines, 500 and 500, total 1000, half of the paper count.
            supply.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00424", "LC-24-0813", "House A", DateTime.Today.AddDays(-1), "Concluído", 970, 32, 500));
            supply.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00425", "LC-24-0814", "House B", DateTime.Today.AddDays(-1), "Concluído", 970, 32, 500));
            supply.AutoAllocate();

            return supply;
        }

        /// <summary>
        /// Adds one line per category in a fixed order (XL, L, M, S, P, dirty, cracked, loss), so
        /// the arguments must be passed in that order.
        /// </summary>
        private static void AddPaperLines(
            SupplyReconciliationModel supply,
            int xLarge,
            int large,
            int medium,
            int small,
            int peewee,
            int dirty,
            int cracked,
            int loss)
        {
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.XLarge, "XL", xLarge));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Large, "L", large));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Medium, "M", medium));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Small, "S", small));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Peewee, "P", peewee));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Dirty, "Sujas", dirty));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Cracked, "Partidas", cracked));
            supply.PaperLines.Add(new PaperCategoryLineModel(EggReconciliationCategory.Loss, "Quebra", loss));
        }

        /// <summary>
        /// Adds the time to today's local midnight, so TodayAt(12, 47, 0) gives today at 12:47:00.
        /// An hour above 23 rolls the result into the next day.
        /// </summary>
        private static DateTime TodayAt(int hour, int minute, int second)
        {
            return DateTime.Today.Add(new TimeSpan(hour, minute, second));
        }
    }
}
