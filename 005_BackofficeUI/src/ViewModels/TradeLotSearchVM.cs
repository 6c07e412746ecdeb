/*
 * View model for a paged trade-lot picker. It asks ITradeLotService for one page filtered by
 * SearchQuery, then swaps the result into Items on the UI thread. Any published TradeLot change
 * reloads the current page. Navigation commands set CurrentPage and reload, and the page numbers
 * the service returns then overwrite CurrentPage and TotalPages. Confirm and Cancel raise
 * RequestClose with a success flag and the chosen lot, so the owner can close the window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels;
public partial class TradeLotSearchVM : ObservableObject
{
    private readonly ITradeLotService _tradeLotService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Référence à la fenêtre WPF.
    /// </summary>
    public Window? Window { get; set; }
    public event Action<bool, TradeLot?>? RequestClose;
    [ObservableProperty]
    private int currentPage = 1;
    [ObservableProperty]
    private int totalPages = 1;
    [ObservableProperty]
    private int pageSize = 250;
    [ObservableProperty]
    private string searchQuery = string.Empty;
    [ObservableProperty]
    private TradeLot? selectedItem;
    public ObservableCollection<TradeLot> Items { get; } = new();
    public TradeLotSearchVM()
    {
        _tradeLotService = ServiceLocator.GetRequiredService<ITradeLotService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        // Any change event for a TradeLot reloads the page with the current query and page number.
        _entityEventStore.RegisterHandler<EntityChangedEvent<TradeLot, Guid>>(evt =>
        {
            // Recharger la liste
            _ = SafeLoadDataAsync();
        });
        // The first load is not awaited, so the constructor returns before data arrives; failures
        // are reported by SafeLoadDataAsync instead of being lost.
        _ = SafeLoadDataAsync();
    }

    private async Task SafeLoadDataAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                await Task.CompletedTask;
            });
        }
    }



    private async Task LoadDataAsync()
    {
        // CurrentPage can be 0, -1 or past the end at this point, because the navigation commands
        // do not check bounds. The service's CurrentPage and TotalPages then replace the requested
        // values.
        var paginatedResults = await _tradeLotService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, Array.Empty<string>());

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Clearing and refilling run in one UI-thread callback, so the bound list never mixes
            // old and new pages.
            Items.Clear();

            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var loc in paginatedResults.Items)
            {
                Items.Add(loc);
                
            }
        });
    }
    #region COMMANDES
    [RelayCommand]
    public async Task Cancel()
    {
        // Notifier la VM qu'on veut fermer / annuler
        RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }
    [RelayCommand]
    public async Task Confirm()
    {
        // Without a selection, RequestClose is not raised and the dialog stays open.
        if (SelectedItem is null) return;
        RequestClose?.Invoke(true, SelectedItem);
        await Task.CompletedTask;
    }
    /// <summary>
    /// These commands await LoadDataAsync directly, so a load failure reaches the command rather
    /// than the error message box.
    /// </summary>
    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }
    [RelayCommand]
    public async Task GoLast()
    {
        CurrentPage = -1; // Indiquer le dernier index pour charger la dernière page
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
        // CurrentPage is kept, so the unfiltered list reloads at the same page number.
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
    #endregion
}
