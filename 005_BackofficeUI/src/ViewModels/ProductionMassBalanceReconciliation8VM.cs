/*
 * Builds a day view of egg supplies for a chosen grader and keeps summary totals in step with
 * them. The view model holds the date and grader selections, and changing either runs
 * RefreshTabsAsync through a wrapper that catches errors. RefreshTabsAsync queries documents for
 * the grader and then refills Supplies with three supplies built in code. A collection-change
 * handler subscribes to each added supply's property changes, so a change to the list or to any
 * supply re-raises notifications for the derived totals. CategoryTarget and GraderOptionModel are
 * immutable value holders, and GraderOptionModel also formats a display label.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Specialized;
using Shared.Common.Filters;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// Positional record, so its members are init-only and two instances are equal when all five values
/// match.
/// </summary>
public sealed record CategoryTarget(
    OutputCategory Category,
    string Code,
    string Name,
    decimal Quantity,
    decimal WeightKg);

/// <summary>
/// Balanço diário de massa por classificador.
/// </summary>
public partial class ProductionMassBalanceReconciliation8VM : ObservableObject
{
    /// <summary>
    /// Resolved once through the service locator in the constructor and never reassigned.
    /// </summary>
    private readonly IDocumentService _documentService;
    private readonly IMessageDialogService _messageDialogService;

    /// <summary>
    /// The toolkit generates ReconciliationDate and the OnReconciliationDateChanged hook below,
    /// which it calls only when the value actually changes.
    /// </summary>
    [ObservableProperty] private DateTime _reconciliationDate = DateTime.Today;

    [ObservableProperty]
    private SupplyReconciliationModel? _selectedSupply;

    [ObservableProperty]
    private EggGrader? _selectedEggGrader;

    /// <summary>
    /// These totals have no backing fields and are recomputed on every read, so bindings see new
    /// values only when NotifyDayTotalsChanged raises their names.
    /// </summary>
    public int TotalPaperEggs => Supplies.Sum(x => x.PaperTotalEggs);
    public int TotalAllocatedEggs => Supplies.Sum(x => x.AllocatedEggs);
    /// <summary>
    /// Absolute values stop opposite differences from cancelling: supplies at +500 and -500 add up
    /// to 1000, not 0.
    /// </summary>
    public int TotalOriginDifferenceEggs => Supplies.Sum(x => Math.Abs(x.OriginDifferenceEggs));
    /// <summary>
    /// Both output differences of each supply count, each as an absolute value, so one supply off
    /// by -10 and +4 adds 14.
    /// </summary>
    public int TotalOutputDifferenceEggs => Supplies.Sum(x => Math.Abs(x.PaperAllocationDifferenceEggs) + Math.Abs(x.FinishedProductDifferenceEggs));
    public int ConfirmedSupplyCount => Supplies.Count(x => x.IsConfirmed);
    public int OpenIssueCount => Supplies.Count(x => x.HasBlockingIssue);

    /// <summary>
    /// N0 formats with the current culture's group separator and no decimals, so 3606 may show as
    /// "3,606" or "3.606".
    /// </summary>
    public string LoadedContextText =>
        $"{Supplies.Count:N0} fornecimentos · {ConfirmedSupplyCount:N0} confirmados · " +
        $"papel {TotalPaperEggs:N0} · alocado {TotalAllocatedEggs:N0} · origem Δ {TotalOriginDifferenceEggs:N0}";
        
    public ObservableCollection<EggGrader> EggGraders { get; } = [];
    public ObservableCollection<SupplyReconciliationModel> Supplies { get; } = [];

    public ProductionMassBalanceReconciliation8VM()
    {
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        
        // Subscribing before any data loads means every supply added later gets its property
        // handler attached.
        Supplies.CollectionChanged += SuppliesChanged;

        // Not awaited. SelectedEggGrader is still null at this point, so RefreshTabsAsync returns
        // at once and data first loads when a grader is chosen.
        InitializeAsync();
    }

    /// <summary>
    /// Attaches the property handler to added supplies and detaches it from removed ones, then
    /// refreshes the totals, since any list change alters every sum and count.
    /// </summary>
    private void SuppliesChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.NewItems is not null)
        {
            foreach (SupplyReconciliationModel item in e.NewItems)
                item.PropertyChanged += SupplyPropertyChanged;
        }

        if (e.OldItems is not null)
        {
            foreach (SupplyReconciliationModel item in e.OldItems)
                item.PropertyChanged -= SupplyPropertyChanged;
        }

        NotifyDayTotalsChanged();
    }

    private void SupplyPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        NotifyDayTotalsChanged();
    }

    /// <summary>
    /// LoadedContextText is built from the other totals, so it must be raised along with them or
    /// its text would go stale.
    /// </summary>
    private void NotifyDayTotalsChanged()
    {
        OnPropertyChanged(nameof(TotalPaperEggs));
        OnPropertyChanged(nameof(TotalAllocatedEggs));
        OnPropertyChanged(nameof(TotalOriginDifferenceEggs));
        OnPropertyChanged(nameof(TotalOutputDifferenceEggs));
        OnPropertyChanged(nameof(ConfirmedSupplyCount));
        OnPropertyChanged(nameof(OpenIssueCount));
        OnPropertyChanged(nameof(LoadedContextText));
    }
    
    private async Task InitializeAsync()
    {
        await RefreshTabsAsync();
    }
    
    partial void OnReconciliationDateChanged(DateTime value)
    {
        RefreshTabsObserved();
    }

    partial void OnSelectedEggGraderChanged(EggGrader? value)
    {
        RefreshTabsObserved();
    }

    /// <summary>
    /// async void lets the synchronous property hooks start a refresh. Any exception from the query
    /// or the rebuild is caught here and shown as an error dialog instead of escaping.
    /// </summary>
    private async void RefreshTabsObserved()
    {
        try
        {
            await RefreshTabsAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao carregar os dados: {ex.Message}", "Erro");
        }
    }

    private async Task RefreshTabsAsync() 
    {
        // Without a grader there is no id to filter on, so the current Supplies list is left as it
        // is.
        if (SelectedEggGrader == null) 
            return;

        DocumentFilter filter = new DocumentFilter()
        {
            DocumentTypeId = DocumentType.LPId,
            EggGraderId = SelectedEggGrader.Id
        };
        // Asks the service to load each document's DocumentLines together with the document.
        var queryInclude = new[] { nameof(Document.DocumentLines) };
        var supplies = await _documentService.GetAllAsync(null, filter, queryInclude);
        _ = supplies.Count;

        // Cleared before the new supplies are added, so a refresh replaces the list instead of
        // appending to it.
        Supplies.Clear();

        var supply1 = new SupplyReconciliationModel(
            "F-001", "Papel 1", "MM", "McMullet", "100 / MM01", "0-PT-100-MM01", "Bio",
            DateTime.Today.AddDays(-1), TodayAt(12, 47, 12), TodayAt(12, 58, 34),
            "Pistas 1-4", "Accumulator", "Fechado");
        // Supply1's eight paper counts add up to 3606, which equals its two stock origin lines of
        // 2200 + 1406.
        AddStandardPaperLines(
            supply1,
            xLarge: 486,
            large: 938,
            medium: 850,
            small: 861,
            peewee: 405,
            dirty: 26,
            cracked: 18,
            loss: 22);
        supply1.StockOriginLines.Add(new StockOriginLineModel("PAL-MM-001", "OVO-BIO-100-01", "Silo A1", DateTime.Today.AddDays(-1), 2200, true));
        supply1.StockOriginLines.Add(new StockOriginLineModel("PAL-MM-002", "OVO-BIO-100-02", "Silo A2", DateTime.Today.AddDays(-1), 1406, true));
        supply1.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00421", "LC-24-0810", "Pav. 1", DateTime.Today.AddDays(-1), "Concluído", 1280, 43, 1302));
        supply1.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00422", "LC-24-0811", "Pav. 1", DateTime.Today.AddDays(-1), "Concluído", 1190, 40, 1212));
        supply1.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00423", "LC-24-0812", "Pav. 2", DateTime.Today.AddDays(-1), "Concluído", 1070, 36, 1092));
        supply1.AutoAllocate();

        var supply2 = new SupplyReconciliationModel(
            "F-002", "Papel 2", "SF", "Sunny Farm", "200 / SF17", "1-PT-200-SF17", "Ar livre",
            DateTime.Today.AddDays(-1), TodayAt(13, 11, 2), TodayAt(13, 44, 30),
            "Pistas 5-6", "Pallets em stock", "Fechado");
        // Supply2's paper counts add up to 2000 against a single stock origin line of 1000.
        AddStandardPaperLines(supply2, xLarge: 100, large: 520, medium: 900, small: 360, peewee: 60, dirty: 35, cracked: 20, loss: 5);
        supply2.StockOriginLines.Add(new StockOriginLineModel("PAL-SF-019", "OVO-LV-200-19", "Stock ovos", DateTime.Today.AddDays(-1), 1000, true));
        supply2.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00424", "LC-24-0813", "House A", DateTime.Today.AddDays(-1), "Concluído", 960, 32, 1000));
        supply2.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00425", "LC-24-0814", "House B", DateTime.Today.AddDays(-1), "Concluído", 980, 33, 1000));
        supply2.AutoAllocate();

        var supply3 = new SupplyReconciliationModel(
            "F-003", "Papel 3", "VG", "Vale Green Eggs", "310 / VG04", "2-PT-310-VG04", "Solo",
            DateTime.Today.AddDays(-2), TodayAt(15, 5, 13), TodayAt(15, 38, 11),
            "Pistas 1-3", "Accumulator", "Fechado");
        // Every paper count here is zero, while the stock origin line holds 2180 eggs.
        AddStandardPaperLines(supply3, xLarge: 0, large: 0, medium: 0, small: 0, peewee: 0, dirty: 0, cracked: 0, loss: 0);
        supply3.StockOriginLines.Add(new StockOriginLineModel("PAL-VG-011", "OVO-SOLO-310-11", "Pav. 4", DateTime.Today.AddDays(-2), 2180, true));
        supply3.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00426", "LC-24-0815", "Pav. 4", DateTime.Today.AddDays(-2), "Concluído", 1080, 36, 1090));
        supply3.AllocationLines.Add(new BatchAllocationLineModel("LP-24-00427", "LC-24-0816", "Pav. 5", DateTime.Today.AddDays(-2), "Concluído", 1100, 37, 1090));
        supply3.Recalculate();

        Supplies.Add(supply1);
        Supplies.Add(supply2);
        Supplies.Add(supply3);

        // The first supply becomes selected, or null if the list were empty.
        SelectedSupply = Supplies.FirstOrDefault();
        NotifyDayTotalsChanged();
    }

    /// <summary>
    /// Always adds the same eight category lines in a fixed order, zero counts included, so every
    /// supply shows an identical row layout.
    /// </summary>
    private static void AddStandardPaperLines(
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
    /// Adds the time to today's midnight; for example TodayAt(12, 47, 12) gives today at 12:47:12.
    /// An hour of 24 or more would roll into the next day.
    /// </summary>
    private static DateTime TodayAt(int hour, int minute, int second)
        => DateTime.Today.Add(new TimeSpan(hour, minute, second));
}

public sealed class GraderOptionModel
{
    public string Code { get; }
    public string Name { get; }
    public ulong MachineNumber { get; }
    public int TrackCount { get; }
    public int LaneCount { get; }

    /// <summary>
    /// For example, Name "G1" with 4 tracks and 8 lanes gives "G1 · 4 pistas · 8 saídas".
    /// </summary>
    public string DisplayText => $"{Name} · {TrackCount} pistas · {LaneCount} saídas";

    /// <summary>
    /// Values are stored as given, without validation, and cannot change afterwards because the
    /// properties are get-only.
    /// </summary>
    public GraderOptionModel(
        string code,
        string name,
        ulong machineNumber,
        int trackCount,
        int laneCount)
    {
        Code = code;
        Name = name;
        MachineNumber = machineNumber;
        TrackCount = trackCount;
        LaneCount = laneCount;
    }
}
