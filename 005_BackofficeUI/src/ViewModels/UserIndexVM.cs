/*
 * Backs a paginated, searchable user list. It loads one page of users from the API user service
 * into Items, which a grid shows using the column models built in the constructor. A load runs at
 * construction and again whenever the event store raises a user change event. Those un-awaited
 * loads go through LoadDataSafeAsync, so any failure becomes an error dialog. Commands open the
 * detail window for add or edit, delete after confirmation, and reload; Search and ClearSearch
 * restart at page 1, while other loads reuse CurrentPage.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Services;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Util;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Windows;
using Backoffice.UI.Views;

namespace Backoffice.UI.ViewModels;

public partial class UserIndexVM : BaseEntityPaginatedIndexVM<User>, IEntityIndexVM<User>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ApiUserService _userService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ObservableCollection<User> Items { get; }

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty] private string searchQuery;

    /// <summary>
    /// A change of selection re-evaluates CanEdit and CanDelete, so those commands are enabled only
    /// while a user is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private User? selectedItem;

    public UserIndexVM(
        IEntityEventStore entityEventStore,
        IMessageDialogService messageDialogService,
        ApiUserService userService,
        IUIThreadHelper uiThreadHelper)
    {
        Items = [];
        SearchQuery = string.Empty;

        _entityEventStore = entityEventStore;
        _messageDialogService = messageDialogService;
        _userService = userService;
        _uiThreadHelper = uiThreadHelper;

        ObservableCollection<DataGridColumnModel> columnDefinitions =
        [
            new TextDataGridColumnModel { Header = "Utilizador", Width = "*", Binding = "Username" },
            new TextDataGridColumnModel { Header = "Nome", Width = "2*", Binding = "Name" },
            new TextDataGridColumnModel { Header = "E-mail", Width = "2*", Binding = "Email" },
            new TextDataGridColumnModel { Header = "Funções", Width = "3*", Binding = "ActiveRolesStr" },
            new BoolSymbolDataGridColumnModel { Header = "Ativo", Width = "50", Binding = "IsActive", HorizontalAlignment = ColumnHorizontalAlignment.Center }
        ];

        ColumnDefinitions = columnDefinitions;

        // The handler ignores the event payload and reloads the current page with the current
        // query.
        _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(evt =>
        {
            _ = LoadDataSafeAsync();
        });

        // A constructor cannot await, so the first load is started and not awaited.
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
            // The lambda is async only to fit RunOnUIThreadAsync, which is why it returns a
            // completed task.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                _messageDialogService.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageDialogButton.OK, MessageDialogIcon.Error);
                await Task.CompletedTask;
            });
        }
    }

    /// <summary>
    /// A null page keeps CurrentPage, while Search passes 1. Fetch and update both run inside the
    /// UI-thread callback, so the bound collection and paging properties change on the UI thread.
    /// </summary>
    private async Task LoadDataAsync(int? page = null)
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            PaginatedResult<User> paginatedResult = await _userService.GetPaginatedAsync(
                page ?? CurrentPage,
                PageSize,
                SearchQuery,
                UserUtil.IndexIncludes);

            // Items are cleared only after the fetch returns, so a failed request leaves the
            // previous page visible.
            Items.Clear();
            // Adopts the page number the result reports rather than the one requested.
            CurrentPage = paginatedResult.CurrentPage;
            TotalPages = paginatedResult.TotalPages;

            foreach (User item in paginatedResult.Items)
                Items.Add(item);
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // A null id opens the window for a new user. ShowDialog blocks until it closes, and
        // nothing here reloads the list afterwards.
        Window modalWindow = new UserDetailWindow(null)
        {
            Owner = Window
        };

        modalWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // This guard is needed because GridDoubleClick calls Edit without a CanExecute check.
        if (SelectedItem is null) return;

        Window modalWindow = new UserDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };

        modalWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem is null) return;

        MessageDialogResult confirmation = _messageDialogService.Show(
            "Tem a certeza que quer apagar este utilizador?",
            "Confirmação",
            MessageDialogButton.OKCancel,
            MessageDialogIcon.Warning);

        // Cancel, or any result other than OK, leaves the user untouched.
        if (confirmation != MessageDialogResult.OK) return;

        // Exceptions from the delete or reload are not caught here.
        await _userService.DeleteAsync(SelectedItem);
        await LoadDataAsync();
    }

    protected bool CanDelete()
    {
        return SelectedItem is not null;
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
        // The query is cleared before the reload, so the request is sent with an empty search.
        SearchQuery = string.Empty;
        await LoadDataAsync(1);
    }
}
