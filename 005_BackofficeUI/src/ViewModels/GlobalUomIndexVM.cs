/*
 * Paginated index of global units of measure. Each load fetches one page of UOMs of type Global
 * that match the search text, with their base unit and category, into Items; ColumnDefinitions
 * lays out the grid. Add and Edit open GlobalUomDetailWindow, and Delete asks for confirmation and
 * refuses reference units. Search and ClearSearch go back to page 1 before reloading, and any UOM
 * EntitiesChangedEvent from the event store reloads the current page.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class GlobalUomIndexVM : BaseEntityPaginatedIndexVM<UOM>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;
    private readonly IUOMService _uomService;
    public ObservableCollection<UOM> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    /// <summary>
    /// A change of selection re-evaluates Edit and Delete, whose CanExecute depend on it.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private UOM? _selectedItem;

    public GlobalUomIndexVM(IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper,
        IUOMService uomService)
    {
        Items = new ObservableCollection<UOM>();

        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        _uomService = uomService;


        ColumnDefinitions =
        [
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = "Name" },
            new TextDataGridColumnModel { Header = "Abreviatura", Width = "80", Binding = "Abbreviation" },
            new TextDataGridColumnModel { Header = "Categoria", Width = "120", Binding = "Category.Name" },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo", Width = "50", Binding = "IsActive",
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        ];

        _entityEventStore.RegisterHandler<EntitiesChangedEvent<UOM, Guid>>(_ => RefreshUoms());

        // Nothing awaits this initial load, so LoadDataSafeAsync turns any failure into an error
        // dialog instead of losing it.
        _ = LoadDataSafeAsync();
    }

    private async Task LoadDataSafeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
        }
    }

    private async Task LoadDataAsync()
    {
        await Task.WhenAll(RefreshUoms());
    }

    private async Task RefreshUoms()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Navigation properties to include with each UOM, so the Category.Name column has data
            // to show.
            var properties = new[] { nameof(UOM.BaseUom), nameof(UOM.Category) };

            var filter = new UomFilter
            {
                UomType = UomType.Global
            };

            // CurrentPage and PageSize come from the base class. CurrentPage and TotalPages are
            // then taken from the service's reply, so the pager matches the rows shown.
            var result = await _uomService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, properties);

            // Items is bound to the grid, so the page is replaced inside the UI-thread callback.
            Items.Clear();

            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;
            foreach (var itemGroup in result.Items)
            {
                Items.Add(itemGroup);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var addWindow = new GlobalUomDetailWindow(null) { Owner = Window };
        addWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        var addWindow = new GlobalUomDetailWindow(SelectedItem) { Owner = Window };
        addWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null)
        {
            return;
        }

        // Reference units are never deleted here, even when the command is invoked without its
        // CanExecute check.
        if (SelectedItem.IsReferenceUnit)
        {
            return;
        }

        // Only OK goes on; Cancel or closing the dialog keeps the unit.
        if (_messageDialogService.Show("Tem a certeza que quer apagar esta unidade?", "Confirmação", MessageDialogButton.OKCancel,
                MessageDialogIcon.Question) != MessageDialogResult.OK)
        {
            return;
        }

        try
        {
            // Items is not changed here; the grid only changes on Refresh, a search, or a UOM
            // change event.
            await _uomService.DeleteAsync(SelectedItem);
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao apagar unidade: {ex.Message}", "Erro");
        }
    }

    protected bool CanDelete()
    {
        // False with no selection or for a reference unit, matching the guards inside Delete.
        return SelectedItem is { IsReferenceUnit: false };
    }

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
        // Page 1 first, so a new search never asks for a page beyond its own results.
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
