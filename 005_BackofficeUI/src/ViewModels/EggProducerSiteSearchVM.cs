/*
 * Backs a paged search-and-pick dialog for egg producer sites. The constructor resolves services,
 * registers a reload on entity-change events and starts the first load. Each paging, search and
 * refresh command sets CurrentPage or SearchQuery and then calls RefreshItemsAsync, which queries
 * the service with the fixed filter and rebuilds Items on the UI thread. The outcome leaves
 * through RequestClose: true with an id from Confirm or Add, false with null from Cancel or a
 * failed first load.
 */
namespace Backoffice.UI.ViewModels;

using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

public partial class EggProducerSiteSearchVM : ObservableObject
{
    private readonly IEggProducerSiteService _eggProducerSiteService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Fixed for the lifetime of the view model; it is sent with every page query and supplies the
    /// producer type code for new sites.
    /// </summary>
    private readonly EggProducerSiteFilter _filter;

    public Window? Window { get; set; }
    /// <summary>
    /// Arguments are whether a site was chosen and its id, or (false, null) when cancelled.
    /// </summary>
    public event Action<bool, Guid?>? RequestClose;
    [ObservableProperty]
    private int currentPage = 1;
    [ObservableProperty]
    private int totalPages = 1;
    [ObservableProperty]
    private int pageSize = 250;
    [ObservableProperty]
    private string searchQuery = string.Empty;
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private EggProducerSite? selectedItem;
    public ObservableCollection<EggProducerSite> Items { get; } = new ObservableCollection<EggProducerSite>();
    public EggProducerSiteSearchVM(EggProducerSiteFilter? filter = null)
    {
        _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
        // A null filter becomes a default filter, so later uses of _filter need no null check.
        _filter = filter ?? new EggProducerSiteFilter();

        // 🔔 Subscrição a eventos de mutação para recarregar dados automaticamente
        _entityEventStore.RegisterHandler<EntityChangedEvent<EggProducerSite, Guid>>(_ =>
        {
            RefreshOnChangeAsync();
        });

        InititalizeAsync(); // Inicializar o estado
    }

    private async Task InititalizeAsync()
    {
        try
        {
            await RefreshItemsAsync(); // Atualiza os dados
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error)
            );

            // A failed first load closes the dialog as cancelled, unlike RefreshOnChangeAsync,
            // which reports the error and leaves it open.
            Cancel();
        }
    }

    private async Task RefreshOnChangeAsync()
    {
        try
        {
            await RefreshItemsAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error)
            );
        }
    }

    private async Task RefreshItemsAsync()
    {
        // Entidades relacionadas obrigatórias para exibição na pesquisa
        string[] requirements = { nameof(EggProductionSystem) };

        // The service receives the page exactly as the caller set it, for example 0 after
        // GoPrevious from page 1, or -1 from GoLast; the page it reports back then replaces
        // CurrentPage.
        var paginatedResults = await _eggProducerSiteService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, _filter, requirements);

        // Items and the paging properties change only inside the UI-thread helper, and the
        // collection is cleared first so it holds exactly one page of results.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear(); // Limpa a coleção antes de adicionar os novos itens

            CurrentPage = paginatedResults.CurrentPage; // Atualiza com a página real
            TotalPages = paginatedResults.TotalPages;

            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    // Comandos

    [RelayCommand]
    private void Add()
    {
        // Abre o popup de detalhes em modo de criação
        var detailWindow = new EggProducerSiteDetailWindow(
            siteId: null,
            eggProducerTypeCode: _filter.EggProducerTypeCode,
            isPopup: true);

        var dialogResult = detailWindow.ShowDialog();

        // Closes with the new id only when the dialog returned true and Result is a Guid;
        // otherwise the search stays open.
        if (dialogResult != true || detailWindow.Result is not Guid createdId)
            return;

        RequestClose?.Invoke(true, createdId);
    }

    [RelayCommand]
    public void Cancel()
    {
        RequestClose?.Invoke(false, null);
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        if (SelectedItem == null)
            return;

        RequestClose?.Invoke(true, SelectedItem.Id);
    }
    /// <summary>
    /// Re-evaluated on every SelectedItem change through NotifyCanExecuteChangedFor, so
    /// ConfirmCommand is enabled only while a row is selected.
    /// </summary>
    private bool CanConfirm()
    {
        if (SelectedItem == null)
            return false;

        return true;
    }

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        CurrentPage = -1;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        CurrentPage--;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage++;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task GoPage(int page)
    {
        CurrentPage = page;
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task Refresh()
    {
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public void GridDoubleClick()
    {
        // Goes through Confirm, so a double click with no selection does nothing.
        Confirm();
    }

    [RelayCommand]
    public async Task Search()
    {
        // CurrentPage is kept, so a new query is fetched at the page currently shown.
        await RefreshItemsAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // The filter still applies after the text query is cleared, and the reload stays on the
        // current page.
        SearchQuery = string.Empty;
        await RefreshItemsAsync();
    }
}
