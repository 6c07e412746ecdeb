/*
 * Keeps a page of terminal templates in Items, fetching it from the template service with the
 * current page, page size and search text. Paging state comes back from each result, and the grid
 * shows a single name column. The list reloads on construction, on any terminal-template change
 * event, and after delete, refresh, search or clearing the search. Add and Edit open a modal
 * detail window owned by Window. SelectedItem decides whether Edit and Delete can run.
 */
using System.Collections.ObjectModel;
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

public partial class TerminalTemplateIndexVM : BaseEntityPaginatedIndexVM<TerminalTemplate>, IEntityIndexVM<TerminalTemplate>
{
    /// <summary>
    /// Sent as the filter on every load, but typing here does not reload by itself; only Search,
    /// ClearSearch or another reload applies it.
    /// </summary>
    [ObservableProperty]
    private string _searchQuery = string.Empty;

    private readonly IEntityEventStore _entityEventStore;
    private readonly ITerminalTemplateService _terminalTemplateService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<TerminalTemplate> Items { get; } = new();
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    /// <summary>
    /// Each change re-queries CanExecute on Edit and Delete, so they enable only while a row is
    /// selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private TerminalTemplate? _selectedItem;

    public TerminalTemplateIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ITerminalTemplateService terminalTemplateService,
        IUIThreadHelper uiThreadHelper) : base()
    {
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _terminalTemplateService = terminalTemplateService;
        _uiThreadHelper = uiThreadHelper;

        ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
        {
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(TerminalTemplate.Name),
            },
        };

        // Any change event for a template reloads the current page through the error-catching
        // path; the handler does not await that task.
        _entityEventStore.RegisterHandler<EntityChangedEvent<TerminalTemplate, Guid>>(evt => LoadDataSafeAsync());

        // The first load is not awaited, so the constructor returns before data arrives and a
        // failure surfaces only as the error dialog.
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
            // The error dialog is shown through the UI-thread helper, and the message text carries
            // the exception message.
            await _uiThreadHelper.RunOnUIThreadAsync(() => _messageDialogService.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error));
        }
    }

    private async Task LoadDataAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var paginatedResult = await _terminalTemplateService.GetPaginatedAsync(
                CurrentPage, PageSize, SearchQuery);

            // Items is cleared only after the fetch completes, so the old rows stay visible while
            // waiting. CurrentPage is then overwritten with the page the result reports, which may
            // differ from the one requested.
            Items.Clear();
            CurrentPage = paginatedResult.CurrentPage;
            TotalPages = paginatedResult.TotalPages;
            foreach (var item in paginatedResult.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var dialog = new TerminalTemplateDetailWindow();
        dialog.Owner = Window;
        // ShowDialog blocks until the window closes; no reload follows here, so the list changes
        // only through a change event or a later reload.
        dialog.ShowDialog();
        await Task.CompletedTask;
    }

    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        var dialog = new TerminalTemplateDetailWindow(SelectedItem.Id);
        dialog.Owner = Window;
        dialog.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null)
            return;

        // Deletion goes ahead only on an explicit Yes; any other answer leaves the data untouched.
        var result = _messageDialogService.Show(
            "Tem a certeza que quer apagar este modelo?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Warning);

        if (result != MessageDialogResult.Yes)
            return;

        await _terminalTemplateService.DeleteAsync(SelectedItem);
        // Unlike the constructor path, failures from the delete or this reload are not caught
        // here.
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
        // Double-click reuses Edit, so it does nothing when no row is selected.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Returning to the first page avoids asking for a page past the end when the new filter
        // matches fewer rows.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the filter and resetting the page together show the unfiltered list from its
        // first page.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
