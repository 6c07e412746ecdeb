/*
 * Backs a WPF window that lists products with low or no stock, alongside pickers for a location
 * and a product. The constructor resolves three services from the service locator and starts a
 * load without awaiting it: first the locations that hold stock, then the low-stock items.
 * Changing the selected location or product starts another item load. The bound collections are
 * changed only inside dispatcher calls, so work resumed on other threads still updates them on the
 * UI thread.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using MessageBox = System.Windows.MessageBox;
using System.Windows.Threading;
using Shared.Common.Util;

namespace Backoffice.UI.ViewModels
{
    public partial class LowStockProductIndexVM : ObservableObject
    {
        private readonly ILocationService _locationService;
        private readonly IInventoryService _inventoryService;
        private readonly IProductService _productService;

        /// <summary>
        /// Owner for the product search dialog. When null, the dialog opens without an owner.
        /// </summary>
        public Window? Window { get; set; }
        public ObservableCollection<Location> Locations { get; }
        public ObservableCollection<ProductLocationLowStockBalance> Items { get; }
        /// <summary>
        /// Fixed choices, OutOfStock then Low.
        /// </summary>
        public List<LowStockStatus> LowStockStatuses { get; }

        [ObservableProperty]
        private bool isBusy;

        [ObservableProperty]
        private Location? selectedLocation;

        /// <summary>
        /// The generated setter asks ProductClearCommand to re-check whether it can run each time
        /// the product changes.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
        private Product? selectedProduct;

        [ObservableProperty]
        private LowStockStatusCode? selectedLowStockStatusCode;

        [ObservableProperty]
        private ProductLocationLowStockBalance? selectedItem;

        public LowStockProductIndexVM()
        {
            Locations = new ObservableCollection<Location>();
            Items = new ObservableCollection<ProductLocationLowStockBalance>();
            LowStockStatuses = new List<LowStockStatus>
            {
                LowStockStatus.OutOfStock,
                LowStockStatus.Low
            };

            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _productService = ServiceLocator.GetRequiredService<IProductService>();

            // The task is discarded, so the constructor returns with empty lists that fill in once
            // the loads finish.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            // Runs in sequence: locations load fully before items are fetched.
            await RefreshDataAsync();
            await RefreshItemsAsync();
        }

        [RelayCommand]
        private void ProductSearch()
        {
            // A null result means the dialog was cancelled or returned nothing, and the current
            // product stays selected.
            var selectedItem = ShowProductSearchWindow();

            if (selectedItem is null)
            {
                return;
            }

            SelectedProduct = selectedItem;
        }

        [RelayCommand]
        private void ProductClear() => SelectedProduct = null;

        private async Task RefreshDataAsync()
        {
            var tasks = new[]
            {
                RefreshLocationsAsync()
            };

            // Task.WhenAll finishes when every task in the array has finished. With one entry,
            // this is the same as awaiting RefreshLocationsAsync directly.
            await Task.WhenAll(tasks);
        }

        private async Task RefreshLocationsAsync()
        {
            // The id is captured before the list is rebuilt, so the selection can be matched by id
            // against the newly loaded objects. If that location no longer appears, the selection
            // becomes null.
            var selectedLocationId = SelectedLocation?.Id;

            var locations = await _locationService.GetAllAsync(
                filter: new LocationFilter
                {
                    HasStock = true
                });

            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Locations.Clear();

                foreach (var location in locations)
                {
                    Locations.Add(location);
                }

                SelectedLocation = selectedLocationId is not null
                    ? Locations.FirstOrDefault(x => x.Id == selectedLocationId.Value)
                    : null;
            });
        }

        private async Task RefreshItemsAsync()
        {
            try
            {
                // Set before the first await. The finally block resets it on success, cancellation
                // and error alike.
                IsBusy = true;

                var items = await ProductUtil.GetProductsWithLowStock(_inventoryService, _productService, []);

                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    Items.Clear();

                    foreach (var item in items)
                    {
                        Items.Add(item);
                    }

                    // Preselects the first row, or null when the list is empty.
                    SelectedItem = Items.FirstOrDefault();
                });
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // On a failure other than cancellation, the list is emptied and the error shown on
                // the UI thread. A cancellation leaves the list as it was.
                await Application.Current.Dispatcher.InvokeAsync(() =>
                {
                    Items.Clear();
                    SelectedItem = null;
                    MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }
            finally
            {
                IsBusy = false;
            }
        }

        private Product? ShowProductSearchWindow()
        {
            var window = new ProductSearchWindow()
            {
                Owner = Window
            };

            var result = window.ShowDialog();

            // ShowDialog returns bool?, so only an explicit true with a non-null Result counts as
            // a pick.
            if (result == true && window.Result is not null)
            {
                return window.Result;
            }

            return null;
        }

        /// <summary>
        /// The generated setter calls this only when the new value differs from the old one. Each
        /// call starts an item load that is not awaited.
        /// </summary>
        partial void OnSelectedLocationChanged(Location? value) => _ = RefreshItemsAsync();

        partial void OnSelectedProductChanged(Product? value) => _ = RefreshItemsAsync();
    }
}
