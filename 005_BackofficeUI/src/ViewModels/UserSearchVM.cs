/*
 * Lets a user browse, search and pick one User from a paged list, then reports the choice to
 * whoever listens on RequestClose. Every load goes through LoadDataAsync, which reads CurrentPage,
 * PageSize and SearchQuery, asks the user service for that page, and replaces Items and the page
 * counters with the result. The paging, search and refresh commands set those properties first and
 * then reload. Loading also starts in the constructor and again on every User change event.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Window = System.Windows.Window;

namespace Backoffice.UI.ViewModels;

public partial class UserSearchVM : ObservableObject
{
    #region Parameters

    private readonly IUserService _userService;
    private readonly IEntityEventStore _entityEventStore;

    public Window? Window { get; set; }

    public event Action<bool, User?>? RequestClose;

    [ObservableProperty]
    private int _currentPage = 1;

    [ObservableProperty]
    private int _totalPages = 1;

    [ObservableProperty]
    private int _pageSize = 250;

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    [ObservableProperty]
    private User? _selectedItem;

    public ObservableCollection<User> Items { get; } = [];

    #endregion

    #region Ctor

    public UserSearchVM(
        IUserService userService,
        Factories.IWindowFactory windowFactory,
        IEntityEventStore entityEventStore)
    {
        _userService = userService;
        _entityEventStore = entityEventStore;

        // Any change event for a User entity reloads the list, so edits made elsewhere show up
        // here. The task is discarded, and errors go to the message box.
        _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(evt =>
        {
            _ = LoadDataSafeAsync();
        });

        // Starts the first load without awaiting it, so the constructor returns before any data
        // arrives.
        _ = LoadDataSafeAsync();
    }

    #endregion

    #region Commands

    /// <summary>
    /// Only the fire-and-forget callers use this wrapper. The commands call LoadDataAsync directly,
    /// so their exceptions are not caught here.
    /// </summary>
    private async Task LoadDataSafeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }
    }

    private async Task LoadDataAsync()
    {
        var result = await _userService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

        // Items is cleared only after the fetch succeeds, so a failed fetch leaves the previous
        // rows in place.
        Items.Clear();
        // The page shown is whatever the service returns, not the page that was asked for.
        CurrentPage = result.CurrentPage;
        TotalPages = result.TotalPages;

        foreach (var item in result.Items)
        {
            Items.Add(item);
        }
    }

    [RelayCommand]
    public Task Cancel()
    {
        RequestClose?.Invoke(false, null);

        return Task.CompletedTask;
    }

    [RelayCommand]
    public Task Confirm()
    {
        // With nothing selected, Confirm does nothing and no close is requested.
        if (SelectedItem is null) return Task.CompletedTask;

        RequestClose?.Invoke(true, SelectedItem);

        return Task.CompletedTask;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        // The value -1 is sent to the service as the page number, and the real page comes back in
        // result.CurrentPage.
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        CurrentPage--;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPage(int page)
    {
        CurrentPage = page;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // A double-click follows the same path as Confirm, including the no-selection check.
        await Confirm();
    }

    [RelayCommand]
    public async Task Search()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the query before the reload makes the list unfiltered while keeping the current
        // page number.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }

    #endregion
}
