/*
 * Backs the role list screen. It loads one page of roles from the role service into Items, using
 * the current page, page size and search text. Loads run when the view model is created, when any
 * Role change event arrives, and after delete, refresh, search or clear. Add and Edit open a modal
 * detail window, and Delete asks for confirmation before calling the service. SelectedItem
 * controls whether Edit and Delete can run, and Search and ClearSearch return to page 1 before
 * loading.
 */
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace Backoffice.UI.ViewModels
{
    public partial class RoleIndexVM : BaseEntityPaginatedIndexVM<Role>, IEntityIndexVM<Role>
    {
        #region Fields

        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IRoleService _roleService;
        private readonly IUIThreadHelper _uiThreadHelper;

        #endregion

        #region Constructors

        public RoleIndexVM(IEntityEventStore entityEventStore, IMessageDialogService messageDialogService, IRoleService roleService, IUIThreadHelper uiThreadHelper)
        {
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _roleService = roleService;
            _uiThreadHelper = uiThreadHelper;

            // Each column binds through nameof on Role, so renaming a Role property keeps its
            // column in step at compile time.
            ColumnDefinitions =
            [
                new TextDataGridColumnModel
                {
                    Header = "Nome",
                    Width = "*",
                    Binding = nameof(Role.Name)
                },
                new TextDataGridColumnModel
                {
                    Header = "Utilizadores",
                    Width = "2*",
                    Binding = nameof(Role.UsersStr)
                },
                new TextDataGridColumnModel
                {
                    Header = "# Permissões",
                    Width = "150",
                    Binding = nameof(Role.PermissionCount)
                },
                new BoolSymbolDataGridColumnModel
                {
                    Header = "Ativo",
                    Width = "50",
                    Binding = nameof(Role.IsActive),
                    HorizontalAlignment = ColumnHorizontalAlignment.Center
                }
            ];

            // The event payload is ignored: any Role change reloads the current page with the
            // current search text, and any error becomes a dialog instead of an exception.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Role, Guid>>(_ => LoadDataSafeAsync());

            // Discarding the task is workable because LoadDataSafeAsync catches its own
            // exceptions, so the constructor returns before the first page arrives.
            _ = LoadDataSafeAsync();
        }

        #endregion

        #region Properties

        public ObservableCollection<Role> Items { get; } = [];

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        /// <summary>
        /// The generated SelectedItem setter re-checks CanEdit and CanDelete, so the Edit and
        /// Delete buttons enable and disable as the selection changes.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private Role? _selectedItem;

        /// <summary>
        /// Typing here does not trigger a search; the text is only used by the next load.
        /// </summary>
        [ObservableProperty]
        private string _searchQuery = string.Empty;

        #endregion

        #region Methods

        /// <summary>
        /// Used where no caller awaits the load (constructor and event handler). The error message
        /// is shown on the UI thread.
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
            // The fetch and all collection changes run inside the UI-thread callback, so Items,
            // which the grid observes, is only modified on that thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                PaginatedResult<Role> result = await _roleService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, null, RoleUtil.IndexIncludes);

                Items.Clear();

                // Paging state is taken from the result, not from the request, so the pager shows
                // what the service actually returned.
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;

                foreach (Role role in result.Items)
                {
                    Items.Add(role);
                }
            });
        }

        #endregion

        #region Commands

        /// <summary>
        /// The window blocks until closed. No reload happens here, so the list only changes if a
        /// Role change event is raised.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            var window = new RoleDetailWindow(null)
            {
                Owner = Window
            };
            window.ShowDialog();

            await Task.CompletedTask;
        }

        protected static bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            if (SelectedItem is null) return;

            var window = new RoleDetailWindow(SelectedItem.Id)
            {
                Owner = Window
            };
            window.ShowDialog();

            await Task.CompletedTask;
        }

        protected bool CanEdit() => SelectedItem is not null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedItem is null) return;

            if (_messageDialogService.Show("Tem a certeza que quer apagar esta função?", "Confirmação", MessageDialogButton.YesNo, MessageDialogIcon.Question) != MessageDialogResult.Yes)
            {
                return;
            }

            // Unlike the event-driven loads, an exception from delete or the reload below
            // propagates out of the command.
            await _roleService.DeleteAsync(SelectedItem);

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
            // Resetting to page 1 keeps a narrower search from asking for a page number the new
            // results may not have.
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clearing the text and the page before loading shows the first page of all roles.
            SearchQuery = string.Empty;
            CurrentPage = 1;

            await LoadDataAsync();
        }

        #endregion
    }
}
