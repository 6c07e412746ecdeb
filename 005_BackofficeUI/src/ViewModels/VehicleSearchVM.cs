/*
 * A view model for a paged vehicle picker dialog. Each load fetches one page from the vehicle
 * service using the current page, page size and search text, then replaces Items on the UI thread.
 * Navigation and search commands change that state and reload. The store's vehicle change events
 * also trigger a reload. The dialog ends through RequestClose, which carries whether the user
 * confirmed and the chosen vehicle.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Collections.ObjectModel;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class VehicleSearchVM : ObservableObject
    {
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly IVehicleService _vehicleService;

        public Window? Window { get; set; }
        /// <summary>
        /// The first argument is true only from Confirm with a selection; Cancel passes false and
        /// null.
        /// </summary>
        public event Action<bool, Vehicle?>? RequestClose;

        public ObservableCollection<Vehicle> Items { get; } = new();

        [ObservableProperty] private int currentPage = 1;
        [ObservableProperty] private int totalPages = 1;
        /// <summary>
        /// The default page size of 250 rows is sent with every page request.
        /// </summary>
        [ObservableProperty] private int pageSize = 250;
        [ObservableProperty] private string searchQuery = string.Empty;
        [ObservableProperty] private Vehicle? selectedItem;

        public VehicleSearchVM(
            IEntityEventStore entityEventStore,
            IUIThreadHelper uiThreadHelper,
            IVehicleService vehicleService)
        {
            _entityEventStore = entityEventStore;
            _uiThreadHelper = uiThreadHelper;
            _vehicleService = vehicleService;

            // Any change event for vehicles reloads the current page. The task is discarded, so
            // errors surface only through the message box in LoadDataSafeAsync.
            _entityEventStore.RegisterHandler<EntitiesChangedEvent<Vehicle, Guid>>(evt => _ = LoadDataSafeAsync());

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
                await _uiThreadHelper.RunOnUIThreadAsync(() => MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error));
            }
        }

        private async Task LoadDataAsync()
        {
            // Both the fetch and the collection update run inside the UI-thread delegate, so the
            // bound ObservableCollection is only changed there.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                PaginatedResult<Vehicle> result = await _vehicleService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, Array.Empty<string>());

                // Items are cleared only after the fetch returns, so a failed request leaves the
                // previous page on screen.
                Items.Clear();
                // The service's reported page replaces the requested one. For example, the -1 set
                // by GoLast, or 0 from GoPrevious on page 1, becomes whatever page the result
                // names.
                CurrentPage = result.CurrentPage;
                TotalPages = result.TotalPages;
                foreach (var item in result.Items)
                {
                    Items.Add(item);
                }
            });
        }

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // With no selection, Confirm does nothing and the dialog stays open.
            if (SelectedItem is null) return;
            RequestClose?.Invoke(true, SelectedItem);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task GoFirst()
        {
            CurrentPage = 1;
            // The commands call LoadDataAsync directly rather than the safe wrapper, so a failed
            // load ends the command with an exception instead of showing the message box.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoLast()
        {
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // There is no bound check here: the decremented or incremented value is sent as is,
            // and the result corrects it.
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
            // A double click follows the same path as Confirm, including its null-selection check.
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // CurrentPage is not reset, so a new query is fetched at the page already shown.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clearing the query also keeps the current page number for the reload.
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }
    }
}
