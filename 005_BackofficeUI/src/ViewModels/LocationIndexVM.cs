/*
 * Lists the root, non-virtual locations with their children for a tree grid, and opens a modal
 * detail window for adding or editing the selected location or asks before deleting it. The
 * constructor starts the first load and subscribes to location change events, so later changes
 * reload the list. Loading fetches from the location service and then swaps the bound collection's
 * contents on the UI thread. Background reloads go through RunAndReport, which reports any failure
 * in a message box instead of letting it escape.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.Extensions;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Components;

namespace Backoffice.UI.ViewModels;

public partial class LocationIndexVM : ObservableObject
{
    /// <summary>
    /// Owner for the modal detail windows opened by Add and Edit.
    /// </summary>
    public Window? Window { get; set; }

    private readonly ILocationService _locationService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Bound collection holding only root locations; nested locations reach the view through each
    /// item's Children.
    /// </summary>
    public ObservableCollection<Location> Items { get; } = [];

    [ObservableProperty] private int _currentPage = 1;
    [ObservableProperty] private int _totalPages = 1;
    [ObservableProperty] private int _pageSize = 250;
    [ObservableProperty] private string _searchQuery = string.Empty;

    /// <summary>
    /// Grid row wrapper whose DataItem holds the entity; each change re-checks whether Edit and
    /// Delete can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TreeGridElement? _selectedItem;

    public LocationIndexVM(
        ILocationService locationService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _locationService = locationService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Every Location change event starts a full reload, routed through RunAndReport so that a
        // failure only shows a message.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Location, Guid>>(_ => { RunAndReport(RefreshLocations); });
        // Not awaited, so the constructor returns before the first load ends.
        RunAndReport(LoadDataAsync);
    }

    /// <summary>
    /// async void, so callers do not wait for the action; any exception from it is caught here and
    /// shown on the UI thread.
    /// </summary>
    private async void RunAndReport(Func<Task> action)
    {
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            _uiThreadHelper.RunOnUIThread(() => MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error));
        }
    }

    private async Task LoadDataAsync()
    {
        await RefreshDataAsync();
    }

    public async Task RefreshDataAsync()
    {
        // Waits on a single task, so the result is the same as awaiting RefreshLocations directly.
        var locationsTask = RefreshLocations();
        await Task.WhenAll(locationsTask);
    }

    public async Task RefreshLocations()
    {
        // Eager-loads Children, each child's Type and the location's own Type, so the tree can
        // show two levels with their types from one query.
        var includes = new[] { nameof(Location.Children), nameof(Location.Children) + "." + nameof(Location.Type), nameof(Location.Type) };
        // Asks only for root, non-virtual locations; children arrive through the Children include.
        var filter = new LocationFilter { IsRoot = true, IsVirtual = false };
        var locations = await _locationService.GetAllAsync(null, filter, includes, false);
        // The bound collection is changed on the UI thread, because the fetch may resume on
        // another thread.
        _uiThreadHelper.RunOnUIThread(() =>
        {
            Items.Clear();
            foreach (var location in locations)
            {
                Items.Add(location);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Modal and with no id; this command does not reload the grid afterwards.
        var window = new Views.LocationDetailWindow {Owner = Window};
        window.ShowDialog();
        await Task.CompletedTask;
    }
    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // Edit returns without opening anything when no row is selected or the row does not wrap a
        // Location.
        if (SelectedItem == null) return;
        var item = SelectedItem.DataItem as Location;
        if (item == null) return;
        var window = new Views.LocationDetailWindow(item.Id) {Owner = Window};
        window.ShowDialog();
        await Task.CompletedTask;
    }
    /// <summary>
    /// Rows that wrap any other kind of object leave Edit disabled.
    /// </summary>
    protected bool CanEdit() => SelectedItem != null && SelectedItem.DataItem is Location;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null) return;
        var item = SelectedItem.DataItem as Location;
        if (item == null) return;

        var dialogResult = _messageDialogService.Show(
            "Tem a certeza que quer apagar este Local?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question
        );

        // Any answer other than Yes cancels the delete.
        if (dialogResult != MessageDialogResult.Yes) return;

        try
        {
            // A failed delete is shown, and the reload below still runs, so the grid matches the
            // stored data either way.
            await _locationService.DeleteAsync(item);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        await LoadDataAsync();
    }
    protected bool CanDelete() => SelectedItem != null && SelectedItem.DataItem is Location;

    [RelayCommand]
    public async Task Refresh()
    {
        await RefreshDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Goes through Edit, so a double click does nothing unless a Location row is selected.
        await Edit();
        await Task.CompletedTask;
    }

}
