/*
 * Shows a paged, searchable list of drivers and lets the user add, edit or delete them. Paging
 * state (CurrentPage, PageSize, TotalPages) comes from the base class, and every load goes through
 * LoadDataAsync. LoadDataAsync runs on the UI thread, fetches one page with the search text and
 * replaces Items. The list loads once at construction and again whenever a Driver change event
 * arrives. Loads that nobody awaits are wrapped in RunAndReportAsync, so their errors reach the
 * user. Add and Edit open the detail window modally, while Delete asks for confirmation and then
 * reloads.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using ThrottleDebounce;

namespace Backoffice.UI.ViewModels;

public partial class DriverIndexVM : BaseEntityPaginatedIndexVM<Driver>, IEntityIndexVM<Driver>
{
    private readonly IDriverService _driverService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    #region Data bound objects

    #region Collections

    public ObservableCollection<Driver> Items { get; } = [];
    /// <summary>
    /// The "Vehicle.Model" and "Employee.Name" binding paths only show data because LoadDataAsync
    /// asks the service to include those navigation properties.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; } =
    [
        new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(Driver.Code), IsSortable = true },
        new TextDataGridColumnModel { Header = "Nome", Width = "2*", Binding = nameof(Driver.Name) },
        new TextDataGridColumnModel { Header = "Viatura Predefinida", Width = "*", Binding = "Vehicle.Model" },
        new TextDataGridColumnModel { Header = "Funcionário Associado", Width = "*", Binding = "Employee.Name" },
        new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = nameof(Driver.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
    ];

    #endregion

    #region Properties

    [ObservableProperty] public partial string SearchQuery { get; set; } = string.Empty;

    #endregion

    #region Selections
    /// <summary>
    /// Changing the selection re-evaluates CanEdit and CanDelete, so the Edit and Delete buttons
    /// enable or disable as soon as a row is picked or cleared.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial Driver? SelectedItem { get; set; }
    #endregion

    #endregion

    public DriverIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IDriverService driverService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _driverService = driverService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Any Driver change event reloads the current page; the event's contents are ignored.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Driver, Guid>>((evt) =>
        {
            // The handler cannot await, so the load is discarded here and wrapped so that a
            // failure is shown instead of being lost.
            _ = RunAndReportAsync(LoadDataAsync());
        });

        _ = RunAndReportAsync(LoadDataAsync());
    }

    /// <summary>
    /// Takes a task that has already started and only observes it; any exception is shown as an
    /// error dialog on the UI thread.
    /// </summary>
    private async Task RunAndReportAsync(Task task)
    {
        try
        {
            await task;
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() => _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados"));
        }
    }

    /// <summary>
    /// The whole load is marshalled to the UI thread because it changes the bound Items collection
    /// and the paging properties.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includes = new[] { nameof(Driver.Vehicle), nameof(Driver.Employee) };
            // Vehicle and Employee are requested as includes so the grid's nested column bindings
            // have data to show.
            var result = await _driverService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, includes);

            // Items is cleared before refilling, so a page with no results leaves the grid empty
            // rather than stale.
            Items.Clear();

            // CurrentPage is taken from the result rather than kept as requested, so whatever page
            // the service actually returned is what the view shows.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public Task Add()
    {
        // A null id opens the window for a new driver. Add itself does not reload; only the
        // change-event handler registered in the constructor does.
        var window = new Views.DriverDetailWindow(null);
        window.Owner = Window;
        window.ShowDialog();

        return Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // Guards direct calls such as GridDoubleClick, which bypass CanEdit.
        if (SelectedItem is null) return;

        var window = new Views.DriverDetailWindow(SelectedItem.Id);
        window.Owner = Window;
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        var result = _messageDialogService.Show("Tem a certeza que quer apagar este motorista?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
        if (result != MessageDialogResult.OK) return;

        // A failed delete propagates out of the command and skips the reload.
        await _driverService.DeleteAsync(SelectedItem);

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
        // Reuses Edit, so a double click with no selection does nothing.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Resetting to page 1 stops a new query from starting on a page that may not exist. For
        // example, if the user is on page 4 and the new search matches only one page, page 4 is
        // never requested.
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
