/*
 * Shows a paginated, searchable list of vehicles and lets the user add, edit or delete them. Data
 * flows from the vehicle service into Items through LoadDataAsync, using the inherited CurrentPage
 * and PageSize and the SearchQuery text. The list loads once at construction and again whenever
 * the event store publishes a vehicle change event. Add and edit open a modal detail window.
 * Delete asks for confirmation, calls the service, then reloads.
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
using Backoffice.UI.Views;

namespace Backoffice.UI.ViewModels;

/// <summary>
/// ViewModel para listar viaturas (veículos) com suporte a paginação, pesquisa e CRUD básico.
/// </summary>
public partial class VehicleIndexVM : BaseEntityPaginatedIndexVM<Vehicle>, IEntityIndexVM<Vehicle>
{
    private readonly IVehicleService _vehicleService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<Vehicle> Items { get; }

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// The attributes re-evaluate whether Edit and Delete can run each time the selection changes,
    /// so those commands follow the rule of needing a selected vehicle.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial Vehicle? SelectedItem { get; set; }

    /// <summary>
    /// Texto de pesquisa utilizado para filtrar resultados.
    /// </summary>
    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    public VehicleIndexVM(
        IEntityEventStore entityEventStore,
        ExportService exportService,
        ImportService importService,
        IVehicleService vehicleService,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper
    )
    {
        Items = [];

        _vehicleService = vehicleService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Bindings use nameof on Vehicle properties, so renaming a property updates the column
        // binding. A width of "*" makes the name column fill the remaining space.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel()
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(Vehicle.Model)
            },
            new TextDataGridColumnModel()
            {
                Header = "Matrícula",
                Width = "100",
                Binding = nameof(Vehicle.LicensePlate)
            },
            new BoolSymbolDataGridColumnModel()
            {
                Header = "Ativo",
                Width = "50",
                Binding = nameof(Vehicle.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        ];

        // Each vehicle change event starts a reload without awaiting it. The reload goes through
        // the safe wrapper, so a failure appears as a dialog instead of being lost.
        _entityEventStore.RegisterHandler<EntitiesChangedEvent<Vehicle, Guid>>(evt => _ = LoadDataSafeAsync());

        // A constructor cannot await, so the first load runs in the background and reports its
        // errors through the same wrapper.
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
            // The error dialog runs on the UI thread, because the failure may surface on another
            // thread.
            await _uiThreadHelper.RunOnUIThreadAsync(() => _messageDialogService.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error));
        }
    }

    private async Task LoadDataAsync()
    {
        // The fetch and every change to Items, CurrentPage and TotalPages run inside one UI-thread
        // delegate, so the bound collection and paging values are only changed on that thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var result = await _vehicleService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery
            );

            // Clearing first means Items holds only the page just fetched.
            Items.Clear();

            // The page number comes from the result rather than the requested value, so the
            // result's page is what the view shows.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var vehicle in result.Items) Items.Add(vehicle);

            return;
        });
    }

    /// <summary>
    /// Comando para adicionar uma nova viatura.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Passing null gives the window no existing vehicle. ShowDialog blocks until the window
        // closes, and no reload happens here.
        var win = new VehicleDetailWindow(null)
        {
            Owner = Window
        };

        win.ShowDialog();

        // Awaiting a completed task only lets the method keep its async Task signature for the
        // generated command.
        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    /// <summary>
    /// Comando para editar a viatura selecionada.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        var win = new VehicleDetailWindow(SelectedItem)
        {
            Owner = Window
        };

        win.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem != null;
    }

    /// <summary>
    /// Comando para apagar a viatura selecionada após confirmação.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        // This guard repeats the CanDelete rule, because the method can also be called directly.
        if (SelectedItem == null) return;

        var continueDelete = _messageDialogService.Show(
            "Tem a certeza que quer apagar esta viatura?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question);

        if (continueDelete != MessageDialogResult.Yes) return;

        await _vehicleService.DeleteAsync(SelectedItem);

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
        // Edit does not check the selection, so with nothing selected the window opens with null,
        // the same as Add.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // A new search starts at the first page, so an old page number is not applied to a
        // different result set.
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
