/*
 * Backs a dialog for paging through, searching and picking an employee. The constructor subscribes
 * to employee change events and starts the first load. Each navigation or search command adjusts
 * CurrentPage or SearchQuery and then calls LoadDataAsync. LoadDataAsync fetches one page from the
 * employee service and, on the UI thread, replaces Items and the paging values with what the
 * service returned. Confirm and Cancel end the dialog by raising RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels
{
    public partial class EmployeeSearchVM : ObservableObject
    {
        private readonly IEmployeeService _employeeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Raised with true and the selected employee on confirm, or false and null on cancel.
        /// </summary>
        public event Action<bool, Employee>? RequestClose;

        [ObservableProperty] private int currentPage = 1;
        [ObservableProperty] private int totalPages = 1;
        [ObservableProperty] private int pageSize = 250;
        [ObservableProperty] private string searchQuery = string.Empty;
        [ObservableProperty] private Employee? selectedItem;

        public ObservableCollection<Employee> Items { get; } = [];

        public EmployeeSearchVM(IEmployeeService employeeService, IEntityEventStore entityEventStore, IUIThreadHelper uiThreadHelper)
        {
            _employeeService = employeeService;
            _entityEventStore = entityEventStore;
            _uiThreadHelper = uiThreadHelper;

            // Reloads with the current page and query whenever an employee change event reaches
            // this handler.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Employee, Guid>>(evt => LoadDataAsync());

            // The first load is not awaited; errors from it are shown in a message box instead of
            // escaping the constructor.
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
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                    System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error)
                );
            }
        }

        private async Task LoadDataAsync()
        {
            var paginatedResults = await _employeeService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();

                // The page comes from the result, not the request, so a requested value such as 0
                // or -1 is replaced by whatever page the service reports.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });

            return;
        }

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null!);

            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // With nothing selected the command does nothing and RequestClose is not raised.
            if (SelectedItem == null)
            {
                return;
            }

            RequestClose?.Invoke(true, SelectedItem);

            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            // -1 is sent to the service unchanged, and the result's CurrentPage then replaces it.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // No bound is checked here; from page 1 this requests page 0.
            CurrentPage--;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage++;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPage(int page)
        {
            CurrentPage = page;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task Refresh()
        {
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // A double-click follows the same path as Confirm, so it also needs a selection.
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // The current page is kept, not reset to 1, when a new query is run.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Reloads with an empty query while keeping the current page.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }
    }
}
