/*
 * Shows a searchable, paged grid of egg producer sites and lets the user add, edit and delete
 * them. Each load asks the service for one page, filtered by SearchQuery, then replaces Items on
 * the UI thread and copies the returned page number and page count into the base class's paging
 * state. The add and edit commands open a modal detail window. Delete asks for confirmation, calls
 * the service, then reloads. Any EntitiesChangedEvent for EggProducerSite also triggers a reload.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Common.Entities;
using Shared.Common.Common;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class EggProducerSiteIndexVM : BaseEntityPaginatedIndexVM<EggProducerSite>, IEntityIndexVM<EggProducerSite>
{
    // Services
    private readonly IEggProducerSiteService _eggProducerSiteService;
    /// <summary>
    /// A handler is registered on this store in the constructor, so changes to these entities cause
    /// a reload.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;
    private readonly ILogger<EggProducerSiteIndexVM> _logger;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<EggProducerSite> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    private string searchQuery = string.Empty;

    /// <summary>
    /// Changing the selection re-evaluates whether the Edit and Delete commands can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private EggProducerSite? selectedItem;

    public EggProducerSiteIndexVM(
        IEntityEventStore entityEventStore,
        ILogger<EggProducerSiteIndexVM> logger,
        IEggProducerSiteService eggProducerSiteService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        Items = new ObservableCollection<EggProducerSite>();
        _eggProducerSiteService = eggProducerSiteService;
        _entityEventStore = entityEventStore;
        _logger = logger;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Bindings such as "Supplier.Name" are property paths into related entities, so those
        // entities need to be loaded with each item.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "90", Binding = "Code", IsSortable = true },
            new TextDataGridColumnModel { Header = "Modo Produção", Width = "130", Binding = "EggProductionSystem.Name" },
            new TextDataGridColumnModel { Header = "Tipo", Width = "55", Binding = "EggProducerType.Name" },
            new TextDataGridColumnModel { Header = "Fornecedor", Width = "*", Binding = "Supplier.Name" },
            new TextDataGridColumnModel { Header = "Locais", Width = "*", Binding = "LocationsStr" },
            new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "40", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center },
        };

        // Reload when egg producer sites change
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<EggProducerSite, Guid>>(evt =>
        {
            // The task is discarded, but LoadDataAsync catches its own exceptions, so a failed
            // reload is logged and shown rather than lost.
            _ = LoadDataAsync();
        });

        _ = LoadDataAsync();
    }

    /// <summary>
    /// A null page means the current page is used. For example, LoadDataAsync(3) requests page 3,
    /// while LoadDataAsync() re-requests whatever CurrentPage holds.
    /// </summary>
    private async Task LoadDataAsync(int? page = null)
    {
        try
        {
            // The string array names the related entities to load with each site.
            var paginatedResults = await _eggProducerSiteService.GetPaginatedAsync(
                page ?? CurrentPage,
                PageSize,
                SearchQuery,
                null,
                ["EggProductionSystem", "Supplier", "Locations"]);

            // Items is bound to the grid, and WPF requires bound ObservableCollection changes to
            // happen on the UI thread.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();
                // The page number comes from the result rather than the request, so the value the
                // service returns replaces the one that was asked for.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }
        catch (Exception ex)
        {
            // On failure Items keeps its previous contents, and the error is logged and shown to
            // the user.
            _logger.LogError(ex, "Erro ao carregar dados dos estabelecimentos de postura.");
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
        }
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the window for a new site. ShowDialog blocks until the window closes,
        // and no reload is started here.
        var detailWindow = new EggProducerSiteDetailWindow(null, null, false)
        {
            Owner = Window
        };
        detailWindow.ShowDialog();

        // This only satisfies the async signature; nothing in this method is awaited.
        await Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // This guard matters because GridDoubleClick calls Edit directly and bypasses CanEdit.
        if (SelectedItem is null) return;

        var detailWindow = new EggProducerSiteDetailWindow(SelectedItem.Id, null, false)
        {
            Owner = Window
        };
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        var result = _messageDialogService.Show(
            "Tem a certeza que quer apagar este estabelecimento de postura?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        // Any answer other than Yes, including closing the dialog, cancels the delete.
        if (result != MessageDialogResult.Yes) return;

        try
        {
            await _eggProducerSiteService.DeleteAsync(SelectedItem);
        }
        catch (Exception ex)
        {
            // A failed delete shows the error but does not return early, so the reload below still
            // runs.
            _messageDialogService.ShowError($"Erro ao apagar estabelecimento de postura: {ex.Message}", "Erro");
        }
        await LoadDataAsync();
    }

    protected bool CanDelete() => SelectedItem is not null;

    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // The page is reset to 1 because a new filter may return fewer pages than the current page
        // number.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
