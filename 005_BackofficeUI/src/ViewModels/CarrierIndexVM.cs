/*
 * Shows one page of carriers in a sortable, searchable grid and opens dialogs to add, edit or
 * delete them. Every path that changes the visible rows goes through LoadDataAsync, which asks the
 * carrier service for one page using the current search text, page number and order criteria. The
 * rows are then copied into Items on the UI thread. Sort replaces the stored order criteria, and
 * Search and ClearSearch restart at page 1. Carrier change events from the event store trigger a
 * reload, and so does a successful delete.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using Shared.Common.Common;
using Shared.Common.Filters;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Common.Entities;
using Shared.Common.ValueObjects;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using BoolSymbolDataGridColumnModel = Shared.Wpf.Common.BoolSymbolDataGridColumnModel;
using Shared.Common.Interfaces;
using TextDataGridColumnModel = Shared.Wpf.Common.TextDataGridColumnModel;

// ReSharper disable once CheckNamespace
namespace Backoffice.UI.ViewModels;

public partial class CarrierIndexVM : BaseEntityPaginatedIndexVM<Carrier>, IEntityIndexVM<Carrier>
{
    private readonly ICarrierService _carrierService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ILogger<CarrierIndexVM> _logger;

    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Starts as "Name", which matches the default Name-ascending entry in _orderCriteria, so the
    /// grid's sort indicator and the loaded order agree before any user sort.
    /// </summary>
    [ObservableProperty] private string gridSortMemberPath = "Name";

    [ObservableProperty] private ListSortDirection gridSortDirection;

    /// <summary>
    /// Passed unchanged as the service's search argument on every load; only Search and ClearSearch
    /// also reset the page.
    /// </summary>
    [ObservableProperty] private string? searchQuery = string.Empty;

    /// <summary>
    /// Changing the selection re-evaluates CanEdit and CanDelete, which enables or disables the
    /// Edit and Delete commands.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Carrier? selectedItem;
    
    /// <summary>
    /// Holds the ordering used by every load. Sort replaces it only for the two supported member
    /// paths.
    /// </summary>
    private List<OrderCriterion<Carrier>> _orderCriteria = new List<OrderCriterion<Carrier>>
    {
        new OrderCriterion<Carrier>(c => c.Name, SortDirection.Ascending)
    };
    
    public ObservableCollection<Carrier> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
    
    public CarrierIndexVM(IEntityEventStore entityEventStore, ILogger<CarrierIndexVM> logger,
        ICarrierService carrierService, IMessageDialogService messageDialogService, IUIThreadHelper uiThreadHelper)
    {
        Items = new ObservableCollection<Carrier>();

        _carrierService = carrierService;
        _entityEventStore = entityEventStore;
        _logger = logger;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;
        // The column set is fixed here. Only Code and Name are marked sortable, and these are the
        // two paths Sort handles.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel
            {
                Header = "Código",
                Width = "75",
                Binding = nameof(Carrier.Code),
                IsSortable = true
            },
            new TextDataGridColumnModel
            {
                Header = "NIF",
                Width = "100",
                Binding = nameof(Carrier.VatNumber)
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(Carrier.Name),
                IsSortable = true
            },
            new TextDataGridColumnModel
            {
                Header = "Telefone",
                Width = "100",
                Binding = nameof(Carrier.Phone)
            },
            new TextDataGridColumnModel
            {
                Header = "Email",
                Width = "175",
                Binding = nameof(Carrier.Email)
            },
            new TextDataGridColumnModel
            {
                Header = "País",
                Width = "100",
                Binding = nameof(Carrier.Country) + "." + nameof(Shared.Common.Entities.Country.Name)
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo",
                Width = "50",
                Binding = nameof(Carrier.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        };

        // Any carrier change event reloads the current page. The returned task is not awaited, so
        // the handler returns before the reload finishes.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Carrier, Guid>>(evt =>
        {
            LoadDataAsync();
        });

        // The initial load is started but not awaited, so construction completes before any rows
        // arrive.
        _ = LoadDataAsync();
    }

    /// <summary>
    /// A null page reuses CurrentPage, for example after a sort or delete. Passing 1 starts a new
    /// search from the first page.
    /// </summary>
    private async Task LoadDataAsync(int? page = null)
    {
        try
        {
            // Country is included so that the País column's Country.Name binding has data to show.
            PaginatedResult<Carrier> paginatedResults = await _carrierService.GetPaginatedAsync(pageNumber: page ?? CurrentPage, pageSize: PageSize, 
                search: SearchQuery, filter: null, orderCriteria: _orderCriteria, includes: ["Country"]);

            // Clearing and refilling Items and the paging properties all happen in one UI-thread
            // callback. The grid therefore never sees rows from two different pages mixed
            // together.
            _uiThreadHelper.RunOnUIThread(() =>
            {
                Items.Clear();
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (Carrier item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }
        catch (Exception e)
        {
            // A failed load is logged and shown to the user. Items and the paging values keep
            // their previous contents.
            _logger.LogError(e, "Erro ao carregar dados dos clientes.");
            _messageDialogService.ShowError(e.Message, "Erro ao carregar dados");
        }
    }

    [RelayCommand]
    protected async Task Sort((string memberPath, ListSortDirection sortDirection) parameter)
    {
        // Converts the grid's ListSortDirection into the service's SortDirection. Any value other
        // than Ascending becomes Descending.
        SortDirection sortDirection = parameter.sortDirection == ListSortDirection.Ascending ? SortDirection.Ascending : SortDirection.Descending;
        
        // The match ignores case. For example, ("Code", Descending) yields a single criterion
        // ordering by Code descending.
        var orderCriterias = parameter.memberPath.ToLower() switch
        {
            "name" => new List<OrderCriterion<Carrier>>
            {
                new(c => c.Name, sortDirection)
            },
            "code" => new List<OrderCriterion<Carrier>>
            {
                new(c => c.Code, sortDirection)
            },
            _ => null
        };
        
        // For an unsupported path such as "VatNumber", the previous criteria are kept, and the
        // page still reloads in its old order.
        if(orderCriterias != null)
        {
            _orderCriteria = orderCriterias;
        }
        
        await LoadDataAsync();
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the detail window for a new carrier. Add does not reload the list
        // itself.
        var view = new CarrierDetailWindow(null)
        {
            Owner = Window
        };
        view.ShowDialog();

        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // GridDoubleClick calls Edit directly, bypassing CanEdit, so this guard is still needed
        // when nothing is selected.
        if (SelectedItem == null)
            return;

        var view = new CarrierDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };
        view.ShowDialog();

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
            return;

        // Nothing is deleted unless the user answers Yes.
        var res = _messageDialogService.Show("Tem a certeza que quer apagar este cliente?",
            "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        if (res != MessageDialogResult.Yes)
            return;

        // The delete is awaited before the reload, so the page requested afterwards no longer
        // contains the removed carrier.
        await _carrierService.DeleteAsync(SelectedItem);
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem != null;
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
        await LoadDataAsync(1);
    }
    
    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the text before reloading from page 1 makes the next query run with an empty
        // search.
        SearchQuery = string.Empty;
        await LoadDataAsync(1);
    }
}
