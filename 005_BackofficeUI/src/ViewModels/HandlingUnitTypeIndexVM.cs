/*
 * Backs a paged, searchable grid of handling unit types. Each load fetches one page from the
 * service and rebuilds the bound Items collection on the UI thread. Add and Edit open a modal
 * detail window. Whenever the event store reports a change to a HandlingUnitType, the page
 * reloads. The commands themselves never reload after add, edit or delete, so refreshing relies on
 * that event. CurrentPage, PageSize and TotalPages come from the base class and are read and
 * rewritten by every load.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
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

public partial class HandlingUnitTypeIndexVM : BaseEntityPaginatedIndexVM<HandlingUnitType>, IEntityIndexVM<HandlingUnitType>
{
    private readonly IHandlingUnitTypeService _handlingUnitTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Cleared and refilled in place, never replaced, so grid bindings stay attached.
    /// </summary>
    public ObservableCollection<HandlingUnitType> Items { get; }

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    public partial string SearchQuery { get; set; }

    /// <summary>
    /// Changing the selection re-queries CanExecute on Edit and Delete, enabling or disabling them.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial HandlingUnitType? SelectedItem { get; set; }

    public HandlingUnitTypeIndexVM(
        IHandlingUnitTypeService handlingUnitTypeService,
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        IUIThreadHelper uiThreadHelper)
    {
        Items = [];
        SearchQuery = string.Empty;

        _handlingUnitTypeService = handlingUnitTypeService;
        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _uiThreadHelper = uiThreadHelper;

        // Binding names properties of HandlingUnitType. Width "100" is fixed, "*" takes the
        // remaining space, and "Auto" fits the content.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel
            {
                Header = "Código",
                Width = "100",
                Binding = "Code"
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = "Name"
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo",
                Width = "Auto",
                Binding = "IsActive",
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        ];

        // The reload is not awaited, so the wrapper turns any failure into an error dialog instead
        // of losing it.
        _entityEventStore.RegisterHandler<EntityChangedEvent<HandlingUnitType, Guid>>(evt =>
        {
            _ = LoadDataWithErrorDialogAsync();
        });

        _ = LoadDataWithErrorDialogAsync();
    }

    private async Task LoadDataWithErrorDialogAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            // The dialog is marshalled to the UI thread because the exception may surface
            // elsewhere.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                _messageDialogService.Show(ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                return Task.CompletedTask;
            });
        }
    }

    private async Task LoadDataAsync()
    {
        // The fetch and the collection changes both run on the UI thread, where the bound controls
        // live.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var result = await _handlingUnitTypeService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, []);

            // Clearing first means the grid only ever holds the current page.
            Items.Clear();

            // Page values are taken from the result rather than the request, so the pager shows
            // the page actually served.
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
        var detailWnd = new HandlingUnitTypeDetailWindow(null) { Owner = Window };
        // Blocks until the window closes.
        detailWnd.ShowDialog();

        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        var detailWnd = new HandlingUnitTypeDetailWindow(SelectedItem.Id) { Owner = Window };
        detailWnd.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null)
            return;

        // Any answer other than Yes, including closing the dialog, cancels the delete.
        if (_messageDialogService.Show(
            "Tem a certeza que quer apagar este Tipo de Unidade de Manuseamento?",
            "Confirmação",
            MessageDialogButton.YesNo,
            MessageDialogIcon.Question) != MessageDialogResult.Yes)
            return;

        try
        {
            await _handlingUnitTypeService.DeleteAsync(SelectedItem);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
        }
    }

    protected bool CanDelete()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        // Unlike the constructor and event paths, this load is unwrapped, so exceptions reach the
        // caller.
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Reuses Edit's null-selection guard, since CanEdit is not checked on this path.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // Returning to page 1 keeps a new, possibly smaller result set from being requested past
        // its last page.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Empties the filter and returns to page 1 before reloading the unfiltered list.
        SearchQuery = string.Empty;
        CurrentPage = 1;

        await LoadDataAsync();
    }
}
