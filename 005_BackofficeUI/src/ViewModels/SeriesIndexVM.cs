/*
 * Loads one page of Series from the series service into Items, which a grid shows through the
 * column models built in the constructor. A load runs at construction and on every Series change
 * event, through a wrapper that reports failures in an error dialog. Refresh, search, clear-search
 * and delete await the unwrapped loader instead. Each result writes its page number and page count
 * back into the inherited paging state. Add and edit open a modal detail window, and the current
 * selection decides whether edit and delete can run.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Wpf.Common;
using Shared.Ui.Interfaces;
using Shared.Ui.Enums;

namespace Backoffice.UI.ViewModels;

// Paginated index VM for Series entities
// Entities belonging to the SYSTEM namespace are paginated due to the potential growth of the dataset
public partial class SeriesIndexVM : BaseEntityPaginatedIndexVM<Series>, IEntityIndexVM<Series>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public SeriesIndexVM(IEntityEventStore entityEventStore, IMessageDialogService messageDialogService,
        ISeriesService seriesService, IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        // Each Binding names a Series property as a string, so renaming that property is not
        // caught by the compiler here.
        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel()
            {
                Header = "Código",
                Width = "100",
                Binding = "Code"
            },
            new TextDataGridColumnModel()
            {
                Header = "Nome",
                Width = "*",
                Binding = "Name"
            },
            new BoolSymbolDataGridColumnModel()
            {
                Header = "Ativo",
                Width = "50",
                Binding = "IsActive",
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        };

        // The handler ignores the event's contents and reloads the current page. The discard lets
        // the constructor return before loading finishes, and the safe wrapper keeps failures from
        // going unobserved.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>((evt) =>
        {
            _ = LoadDataSafeAsync();
        });

        // Load data when the VM is instantiated
        _ = LoadDataSafeAsync();
    }

    public ObservableCollection<Series> Items { get; } = [];

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial Series? SelectedItem { get; set; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; } = string.Empty;

    /// <summary>
    /// Used where no caller awaits the load. It shows ex.Message in a dialog on the UI thread
    /// instead of letting the exception escape.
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
        // The service call and every update run inside the UI-thread delegate, so Items and the
        // paging properties are changed only on that thread.
        await _uiThreadHelper.RunOnUIThreadAsync(
            async () =>
            {
                var paginatedResult = await _seriesService.GetPaginatedAsync(
                    pageNumber: CurrentPage,
                    pageSize: PageSize,
                    search: SearchQuery
                );

                // Items is cleared only after the fetch returns, so if the fetch throws, the old
                // rows stay in place.
                Items.Clear();

                // The returned page and total replace the requested ones, so the paging state
                // matches the data actually shown.
                CurrentPage = paginatedResult.CurrentPage;
                TotalPages = paginatedResult.TotalPages;

                foreach (var item in paginatedResult.Items)
                    Items.Add(item);
            }
        );
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the window for a new series. No reload happens here, so the list changes
        // only on a change event or a manual refresh.
        var detailWindow = new SeriesDetailWindow(null)
        {
            Owner = Window,
        };
        detailWindow.ShowDialog();
        // Keeps the method asynchronous for the generated async command, although nothing in it is
        // actually awaited.
        await Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // This guard is needed because GridDoubleClick calls Edit directly, bypassing CanEdit.
        if (SelectedItem is null) return;

        var detailWindow = new SeriesDetailWindow(SelectedItem.Id)
        {
            Owner = Window,
        };
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        // This is a destructive action, so we should confirm with the user before proceeding

        var confirmation = _messageDialogService.Show(
            messageBoxText: "Tem a certeza que quer apagar esta serie?",
            caption: "Confirmação",
            button: MessageDialogButton.OKCancel,
            icon: MessageDialogIcon.Question
        );

        // Any result other than OK, including Cancel, leaves the series untouched.
        if (confirmation != MessageDialogResult.OK) return;

        await _seriesService.DeleteAsync(SelectedItem);
        // Refresh the list after deleting to reflect the change (we could also just remove the item from the collection, but reloading is simpler and also updates the total count for pagination)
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
        // Reuses Edit, so double-clicking with no selection does nothing.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Resets to page 1 so a narrower search doesn't ask for a page that no longer exists. For
        // example, page 5 of an old result could be requested when the new matches fill only 2
        // pages.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clears the query before loading, so the load asks for page 1 with an empty search
        // string.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
