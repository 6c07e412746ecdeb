/*
 * Lists pack specifications in a paged, searchable grid and lets the user add, edit or delete
 * them. Every load goes through LoadDataAsync, which asks the pack spec service for one page using
 * CurrentPage, PageSize and SearchQuery, then replaces Items on the UI thread. Loads start in the
 * constructor and whenever the event store reports a change to a PackSpec. Both of those are
 * fire-and-forget and pass through LoadDataSafeAsync, so failures appear as a message box. Search
 * and ClearSearch reset to page 1, and Delete asks for confirmation, deletes and then reloads.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class PackSpecIndexVM : BaseEntityPaginatedIndexVM<PackSpec>, IEntityIndexVM<PackSpec>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IPackSpecService _packSpecService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<PackSpec> Items { get; } = new();
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty] private string _searchQuery = string.Empty;

    /// <summary>
    /// Changing the selection re-evaluates CanEdit and CanDelete, so the Edit and Delete commands
    /// are enabled only while a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private PackSpec? _selectedItem;

    public PackSpecIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IPackSpecService packSpecService,
        IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _packSpecService = packSpecService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel { Header = "Código", Width = "100", Binding = "Code" },
            new TextDataGridColumnModel { Header = "Nome", Width = "*", Binding = "Name" },
            new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "Auto", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center }
        };

        // Any change event for a PackSpec reloads the current page. The task is discarded, so the
        // safe wrapper is what keeps an exception from going unobserved.
        _entityEventStore.RegisterHandler<EntityChangedEvent<PackSpec, Guid>>(evt => { _ = LoadDataSafeAsync(); });

        _ = LoadDataSafeAsync();
    }

    /// <summary>
    /// Used only by the fire-and-forget callers; it turns any load failure into an error box
    /// instead of letting it escape.
    /// </summary>
    private async Task LoadDataSafeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var result = await _packSpecService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, null);
            Items.Clear();
            // Page numbers are taken from the result rather than kept, so whatever page the
            // service returns becomes the current one.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var item in result.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var addWindow = new PackSpecDetailWindow(null);
        addWindow.Owner = Window;
        // The dialog is modal, and the list is not reloaded here; a save shows up only through the
        // change handler or Refresh.
        addWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null) return;

        var editWindow = new PackSpecDetailWindow(SelectedItem.Id);
        editWindow.Owner = Window;
        editWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        var confirmed = _messageDialogService.Show("Tem a certeza que quer apagar esta especificação?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) == MessageDialogResult.Yes;
        if (!confirmed) return;

        try
        {
            await _packSpecService.DeleteAsync(SelectedItem);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
        // The reload runs even when the deletion failed. Unlike the event path, a load failure
        // here is not caught inside this method.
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
        // A new query starts from the first page, since the old page number may exceed the new
        // page count.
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
