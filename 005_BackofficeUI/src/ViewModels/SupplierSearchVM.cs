/*
 * Drives a modal supplier picker. It loads pages of suppliers that match the search text and an
 * optional filter, lets the user move between pages, and reports the choice through RequestClose.
 * Dependencies come from the service locator because the object is built with parameters, not by
 * the container. Each load fetches the page from the supplier service first, then refreshes Items
 * and the page counters on the UI thread. A supplier change from the event store schedules a new
 * load on the dispatcher.
 */
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class SupplierSearchVM : ObservableObject
    {
        private readonly ISupplierService _supplierService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// The optional filter and the related data to load with each supplier stay fixed for the
        /// life of the picker; a null includes argument becomes an empty array.
        /// </summary>
        private readonly SupplierFilter? _filter;
        private readonly string[] _includes = Array.Empty<string>();

        #region Properties

        public ObservableCollection<Supplier> Items { get; } = new();

        [ObservableProperty]
        private int _currentPage = 1;

        [ObservableProperty]
        private int _totalPages = 1;

        /// <summary>
        /// Each page asks for up to 250 suppliers.
        /// </summary>
        [ObservableProperty]
        private int _pageSize = 250;

        [ObservableProperty]
        private string _searchQuery = string.Empty;

        [ObservableProperty]
        private Supplier? _selectedItem;

        public Window? Window { get; set; }

        /// <summary>
        /// The first argument is true with the chosen supplier on confirm, and false with null on
        /// cancel.
        /// </summary>
        public event Action<bool, Supplier?>? RequestClose;

        #endregion

        public SupplierSearchVM(SupplierFilter? filter = null, string[]? includes = null)
        {
            // Resolver dependências via ServiceLocator
            _supplierService = ServiceLocator.GetRequiredService<ISupplierService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            _filter = filter;
            _includes = includes ?? Array.Empty<string>();

            // The handler may run off the UI thread, so the reload is posted to the application
            // dispatcher; only the single-entity change event is registered here.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Supplier, Guid>>(evt =>
            {
                Application.Current.Dispatcher.BeginInvoke(async () =>
                {
                    await LoadDataSafeAsync();
                });
            });

            // Carrega de forma assíncrona SEM await no construtor (evita deadlock)
            _ = LoadDataSafeAsync();
        }

        /// <summary>
        /// Catches any load failure and shows it in a message box on the UI thread, so errors from
        /// calls nobody awaits still reach the user.
        /// </summary>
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
            // A union with the empty array leaves only the distinct entries of _includes; for
            // example, Country, Country becomes a single Country.
            var combinedIncludes = Array.Empty<string>()
                .Union(_includes)
                .Distinct()
                .ToArray();

            // The service call runs on the calling thread, and only the collection update below
            // moves to the UI thread.
            var paginatedResults = await _supplierService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery,
                _filter,
                includes: combinedIncludes
            );

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                // The counters come from the result rather than from the page that was requested.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (Supplier c in paginatedResults.Items)
                {
                    Items.Add(c);
                }
            });
        }

        #region Commands

        [RelayCommand]
        public async Task Cancel()
        {
            RequestClose?.Invoke(false, null);
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Confirm()
        {
            // Without a selection Confirm does nothing and the picker stays open; a double-click
            // on the grid also comes here.
            if (SelectedItem == null)
                return;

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
            // The page is set to -1 before loading and is then replaced by the page number the
            // service returns.
            CurrentPage = -1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoPrevious()
        {
            // Previous and next only step the number by one, and the load then sets CurrentPage
            // from the result.
            CurrentPage -= 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GoNext()
        {
            CurrentPage += 1;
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
            await Confirm();
        }

        [RelayCommand]
        public async Task Search()
        {
            // Search keeps CurrentPage as it is and reloads with the new SearchQuery.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            SearchQuery = string.Empty;
            await LoadDataAsync();
        }

        #endregion
    }
}
