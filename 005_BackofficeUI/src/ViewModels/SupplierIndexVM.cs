/*
 * Shows one page of suppliers in a grid, with search, paging counters inherited from the base
 * class, and commands that open the supplier detail window to add or edit a row or delete the
 * selected one after confirmation. Every load goes through LoadDataAsync. It asks the supplier
 * service for the current page with the search text and the country included, then replaces the
 * rows and page counters. The list reloads on construction, after a delete, on search, clear and
 * refresh, and whenever the event store reports a supplier change.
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

namespace Backoffice.UI.ViewModels;

public partial class SupplierIndexVM : BaseEntityPaginatedIndexVM<Supplier>, IEntityIndexVM<Supplier>
{
    private readonly ISupplierService _supplierService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    #region Data bound objects

    #region Collections

    public ObservableCollection<Supplier> Items { get; } = [];
    /// <summary>
    /// Columns bind by property path, and the country column uses the nested path Country.Name,
    /// which has a value because each load asks for the Country include.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; } =
    [
        new TextDataGridColumnModel { Header = "Código", Width = "75", Binding = nameof(Supplier.Code), IsSortable = true },
        new TextDataGridColumnModel { Header = "NIF", Width = "100", Binding = nameof(Supplier.VatNumber) },
        new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = nameof(Supplier.Name) },
        new TextDataGridColumnModel { Header = "Localidade", Width = "150", Binding = nameof(Supplier.City) },
        new TextDataGridColumnModel { Header = "País", Width = "100", Binding = "Country.Name" },
        new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = nameof(Supplier.IsActive), HorizontalAlignment = ColumnHorizontalAlignment.Center }
    ];

    #endregion

    #region Properties

    [ObservableProperty] public partial string SearchQuery { get; set; } = string.Empty;

    #endregion

    #region Selections
    /// <summary>
    /// A change of selection makes the Edit and Delete commands re-check CanEdit and CanDelete, so
    /// they are enabled only while a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial Supplier? SelectedItem { get; set; }
    #endregion

    #endregion

    public SupplierIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        ISupplierService supplierService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        _supplierService = supplierService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // A supplier change from the event store starts a reload whose task is discarded;
        // LoadDataSafeAsync catches its errors and shows them instead of letting them reach the
        // publisher.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Supplier, Guid>>((evt) =>
        {
            _ = LoadDataSafeAsync();
        });

        _ = LoadDataSafeAsync();
    }

    /// <summary>
    /// Turns a failed load into an error dialog on the UI thread; used where nothing awaits the
    /// load, as in the constructor and the event handler.
    /// </summary>
    private async Task LoadDataSafeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(() => _messageDialogService.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error));
        }
    }

    private async Task LoadDataAsync()
    {
        // The service call and the collection updates both run inside the UI-thread call, and
        // CurrentPage and TotalPages are overwritten with the values in the result rather than
        // kept as requested.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var includes = new[] { nameof(Supplier.Country) };
            var result = await _supplierService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, null, includes);

            Items.Clear();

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
        // A null id opens the detail window for a new supplier; ShowDialog blocks until it closes,
        // and this method does not reload the list itself.
        var window = new Views.SupplierDetailWindow(null);
        window.Owner = Window;
        window.ShowDialog();

        return Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;

        var window = new Views.SupplierDetailWindow(SelectedItem.Id);
        window.Owner = Window;
        window.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        var result = _messageDialogService.Show("Tem a certeza que quer apagar este fornecedor?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question);
        // Only an OK answer goes on; Cancel leaves the supplier in place and the list untouched.
        if (result != MessageDialogResult.OK) return;

        await _supplierService.DeleteAsync(SelectedItem);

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
        // A new search starts from page 1, so the results are shown from their first page and not
        // at the page number of the previous query.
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
