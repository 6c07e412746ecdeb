/*
 * Holds the filters for an egg collection overview: a production system, a production site and a
 * start-to-end date range. The constructor resolves its services from ServiceLocator and sets both
 * dates to today. It also groups the site list by each site's parent. Initialization then loads
 * the systems and active sites concurrently, marshals them into the bound collections on the UI
 * thread, and reports any failure in a message box. The two date setters keep StartDate no later
 * than EndDate by moving the other date when needed.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Shared.Wpf.GroupDescriptions;

namespace Backoffice.UI.ViewModels;

public partial class EggCollectionOverviewVM : ObservableObject
{
    private readonly IEggProductionSystemService _eggProductionSystemService;
    private readonly ILocationService _locationService;
    private readonly IUIThreadHelper _uIThreadHelper;

    private DateTime _startDate;
    private DateTime _endDate;
    private EggCollectionSummary? _selectedRow;
    private readonly DateTime _defaultDate = DateTime.Today;

    [ObservableProperty]
    public partial EggProductionSystem? SelectedEggProductionSystem { get; set; }

    [ObservableProperty]
    public partial Location? SelectedEggProductionSite { get; set; }

    public DateTime StartDate
    {
        get => _startDate;
        set
        {
            // The time of day is dropped, so all date comparisons are made per day.
            var normalized = value.Date;

            // SetProperty returns false when the value is unchanged. That stops the mutual
            // adjustment between the two setters after a single round.
            if (!SetProperty(ref _startDate, normalized)) return;

            // If the start is moved two days past the end, the end is set to the new start. The
            // EndDate setter then finds the end is not earlier than the start and does not change
            // it back.
            if (normalized > EndDate.Date) EndDate = normalized;
        }
    }

    public DateTime EndDate
    {
        get => _endDate;
        set
        {
            var normalized = value.Date;

            if (!SetProperty(ref _endDate, normalized)) return;

            // This mirrors the StartDate rule: moving the end before the start pulls the start
            // back to the same day.
            if (normalized < StartDate.Date) StartDate = normalized;
        }
    }

    public EggCollectionSummary? SelectedRow
    {
        get => _selectedRow;
        set => SetProperty(ref _selectedRow, value);
    }

    public ObservableCollection<EggProductionSystem> EggProductionSystems { get; } = [];
    public ObservableCollection<Location> EggProductionSites { get; } = [];

    public ObservableCollection<EggCollectionSummary> Rows { get; } = [];

    public EggCollectionOverviewVM()
    {
        _eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _uIThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // The grouping is added to the default view, so any control bound to EggProductionSites
        // shows the sites grouped by Parent. This relies on Parent being included when the sites
        // are loaded.
        var view = CollectionViewSource.GetDefaultView(EggProductionSites);
        view.GroupDescriptions.Add(new EntityByIdGroupDescription<Location, Location>(l => l.Parent));

        // The backing fields are set directly, which skips the clamping logic and change
        // notifications while the object is still being built.
        _startDate = _defaultDate;
        _endDate = _defaultDate;

        // The task is discarded because InitializeAsync catches and reports its own exceptions.
        _ = InitializeAsync();
    }

    private async Task InitializeAsync()
    {
        try
        {
            // The lookup lists load first, and RefreshItemsAsync runs only after both have
            // finished.
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private async Task RefreshDataAsync()
    {
        // Both loads start before either is awaited, so they run concurrently. WhenAll faults if
        // either one fails.
        Task[] tasks =
        [
            RefreshEggProductionSystemsAsync(),
            RefreshEggProductionSitesAsync()
        ];

        await Task.WhenAll(tasks);
    }

    private async Task RefreshEggProductionSystemsAsync()
    {
        var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

        await _uIThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProductionSystems.Clear();
            foreach (var system in eggProductionSystems) EggProductionSystems.Add(system);
        });
    }

    private async Task RefreshEggProductionSitesAsync()
    {
        // Only active locations of the egg production site type are offered as sites.
        var filter = new LocationFilter
        {
            TypeIds = [LocationType.EggProductionSiteId],
            IsActive = true
        };

        var locations = await _locationService.GetAllAsync(filter: filter, includes: [nameof(Location.Parent)]);

        await _uIThreadHelper.RunOnUIThreadAsync(() =>
        {
            EggProductionSites.Clear();
            foreach (var site in locations) EggProductionSites.Add(site);
        });

    }

    private async Task RefreshItemsAsync()
    {
    }

    private void NotifyCalculatedPropertiesChanged()
    {
    }

    /// <summary>
    /// The thresholds are checked from high to low. A rate of 8 returns the first brush, a rate of
    /// 5 or exactly 7 returns the second, and a rate of 3 or below returns the third.
    /// </summary>
    private static string GetBreakageBrush(decimal breakageRate)
    {
        if (breakageRate > 7) return "#C92A2A";
        if (breakageRate > 3) return "#B35C00";
        return "#16803C";
    }
}

/// <summary>
/// A summary row for the overview. The required members must be set when an instance is created.
/// </summary>
public sealed class EggCollectionSummary
{
    public required Location EggProductionSite { get; set; }
    public required EggProductionSystem ProductionSystem { get; set; }
    public required DateTime LayDate { get; set; }
    public EggCollectionCategory Category { get; set; }
    public decimal Quantity { get; set; }
    public required UOM Uom { get; set; }
    public DateTime RegisteredAt { get; set; }

    /// <summary>
    /// Any category not listed, including values not defined in the enum, is shown as "-".
    /// </summary>
    public string CategoryDisplay => Category switch
    {
        EggCollectionCategory.CatA => "Cat. A",
        EggCollectionCategory.Dirty => "Sujos",
        EggCollectionCategory.Cracked => "Fissurados",
        _ => "-"
    };
}
