/*
 * View model for a paginated customer grid: it defines the grid's columns, loads one page of
 * customers at a time and exposes commands for sorting, searching and editing. Each load asks the
 * customer service for the page, using the current search text and the shared _orderCriteria list,
 * with the Country navigation included. The items and page counters are then replaced on the UI
 * thread. Sort, delete, refresh, search, clear search and every customer change event reload
 * through LoadDataAsync. Edit and delete act on SelectedItem.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Backoffice.UI.Common;
using Backoffice.UI.Views;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Windows;
using System;
using Shared.Events.Events;

namespace Backoffice.UI.ViewModels
{
    public partial class CustomerIndexVM : BaseEntityPaginatedIndexVM<Customer>, IEntityIndexVM<Customer>
    {
        private readonly ICustomerService _customerService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly ILogger<CustomerIndexVM> _logger;
        private readonly IMessageDialogService _messageDialogService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Default ordering is by Name. Sort replaces this list only when it recognises the column,
        /// so later page loads and refreshes keep the last accepted order.
        /// </summary>
        private List<OrderCriterion<Customer>> _orderCriteria = new List<OrderCriterion<Customer>>
        {
            new OrderCriterion<Customer>(c => c.Name)
        };

        public ObservableCollection<Customer> Items { get; } = new();

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        /// <summary>
        /// Starts on Name, the same member the default order criterion uses, so the grid's sort
        /// indicator agrees with the first load.
        /// </summary>
        [ObservableProperty]
        private string? _gridSortMemberPath = "Name";

        [ObservableProperty]
        private ListSortDirection _gridSortDirection = ListSortDirection.Ascending;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        /// <summary>
        /// Changing the selection makes EditCommand and DeleteCommand re-query CanEdit and
        /// CanDelete, so the toolbar enables only while a row is selected.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private Customer? _selectedItem;

        public CustomerIndexVM(
            IEntityEventStore entityEventStore,
            ILogger<CustomerIndexVM> logger,
            ICustomerService customerService,
            IMessageDialogService messageDialogService,
            IUIThreadHelper uiThreadHelper)
        {
            _customerService = customerService;
            _entityEventStore = entityEventStore;
            _logger = logger;
            _messageDialogService = messageDialogService;
            _uiThreadHelper = uiThreadHelper;

            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel
                {
                    Header = "Código",
                    Width = "75",
                    Binding = "Code",
                    IsSortable = true
                },
                new TextDataGridColumnModel
                {
                    Header = "NIF",
                    Width = "100",
                    Binding = "VatNumber",
                },
                new TextDataGridColumnModel
                {
                    Header = "Nome",
                    Width = "*",
                    Binding = "Name",
                    IsSortable = true
                },
                new TextDataGridColumnModel
                {
                    Header = "Telefone",
                    Width = "100",
                    Binding = "Phone"                    
                },
                new TextDataGridColumnModel
                {
                    Header = "Email",
                    Width = "175",
                    Binding = "Email"
                },
                new TextDataGridColumnModel
                {
                    Header = "País",
                    Width = "100",
                    Binding = "Country.Name"
                },
                new BoolSymbolDataGridColumnModel
                {
                    Header = "Ativo",
                    Width = "50",
                    Binding = "IsActive",
                    HorizontalAlignment = ColumnHorizontalAlignment.Center,
                }
            };

            // Any Customer change event reloads the current page. The returned task is not
            // awaited, so load errors are handled by the try/catch inside LoadDataAsync.
            _entityEventStore.RegisterHandler<EntitiesChangedEvent<Customer, Guid>>(evt => LoadDataAsync());

            // Starts the first load without awaiting, because a constructor cannot await. The grid
            // stays empty until the service answers.
            LoadDataAsync();
        }

        /// <summary>
        /// A null page reloads CurrentPage, which keeps the user's position after sort, delete and
        /// refresh. Search and clear search pass 1 to restart at the first page.
        /// </summary>
        private async Task LoadDataAsync(int? page = null)
        {
            try
            {
                // The last argument asks the service to include Country, which the "Country.Name"
                // column binds to. The search text and current order criteria are sent with every
                // request.
                var paginatedResults = await _customerService.GetPaginatedAsync(
                   page ?? CurrentPage,
                   PageSize,
                   SearchQuery,
                   null,
                   _orderCriteria,
                   [nameof(Customer.Country)]
                );

                // Items is bound to the grid, so clearing and refilling it happens on the UI
                // thread. The page counters are taken from the result rather than from the
                // request.
                _uiThreadHelper.RunOnUIThread(() =>
                {
                    Items.Clear();
                    CurrentPage = paginatedResults.CurrentPage;
                    TotalPages = paginatedResults.TotalPages;
                    foreach (var item in paginatedResults.Items)
                    {
                        Items.Add(item);
                    }
                });
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and Items keeps whatever it held
                // before.
                _logger.LogError(ex, "Erro ao carregar dados dos clientes.");
                _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
            }
        }

        [RelayCommand]
        protected async Task Sort((string SortMemberPath, ListSortDirection Direction) parameter)
        {
            // Maps the grid's WPF sort direction onto the service's own SortDirection type.
            SortDirection direction = parameter.Direction == ListSortDirection.Ascending ? SortDirection.Ascending : SortDirection.Descending;

            // The match ignores case, so "Code" becomes "code" and orders by Code. Any other path,
            // such as "VatNumber", yields null. The old criteria are kept, but the page still
            // reloads.
            var orderCriteria = parameter.SortMemberPath.ToLower() switch
            {
                "name" => new List<OrderCriterion<Customer>> { new(c => c.Name, direction) },
                "code" => new List<OrderCriterion<Customer>> { new(c => c.Code, direction) },
                _ => null
            };
            
            if (orderCriteria != null)
            {
                _orderCriteria = orderCriteria;
            }
            await LoadDataAsync();
        }

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // ShowDialog blocks until the detail window closes. No reload follows here.
            Window win = new CustomerDetailWindow();
            win.Owner = Window;
            win.ShowDialog();

            await Task.CompletedTask;
        }
        protected static bool CanAdd()
        {
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            if (SelectedItem == null) return;
            // Opens the detail window for the selected customer by its Id.
            Window win = new CustomerDetailWindow(SelectedItem.Id);
            win.Owner = Window;
            win.ShowDialog();

            await Task.CompletedTask;
        }
        protected bool CanEdit()
        {
            return SelectedItem != null;
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            if (SelectedItem == null) return;
            // Only an OK answer continues. Cancel or closing the dialog leaves the customer
            // untouched.
            if (_messageDialogService.Show("Tem a certeza que quer apagar este cliente?", "Confirmação", MessageDialogButton.OKCancel, MessageDialogIcon.Question) != MessageDialogResult.OK) return;

            // Errors from the delete are not caught here. The reload runs only after a successful
            // delete.
            await _customerService.DeleteAsync(SelectedItem);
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
            // Reuses Edit, so a double-click with no selection does nothing.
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
            // The query is cleared before loading, so the first page comes back unfiltered.
            SearchQuery = string.Empty;
            await LoadDataAsync(1);
        }
    }
}
