/*
 * A WPF view model for a screen that lists inventory lots at validity risk, filtered by location,
 * product, lot code and status code. The constructor resolves its services and starts an unawaited
 * load of the locations, followed by the risk rows. Each filter property's change hook starts
 * another refresh. A refresh queries the rows, counts the Expired, Critical and Warning rows
 * before the status-code filter applies, then sorts the rows and publishes rows and counts on the
 * UI thread. Commands open a product search dialog and a lot detail dialog, both owned by Window.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Client.Wpf.BackofficeWindows;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using Backoffice.UI.Views;

namespace Backoffice.UI.ViewModels
{
    public partial class ValidityRiskIndexVM : ObservableObject
    {
        private readonly IInventoryService _inventoryService;
        private readonly ILocationService _locationService;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Set as the Owner of every dialog this view model opens; when it is null, the dialogs
        /// have no owner.
        /// </summary>
        public Window? Window { get; set; }
        public ObservableCollection<Location> Locations { get; } = [];
        public List<ValidityRiskStatus> ValidityRiskStatuses { get; } =
        [
            ValidityRiskStatus.Warning,
            ValidityRiskStatus.Critical,
            ValidityRiskStatus.Expired
        ];

        [ObservableProperty]
        private Location? _selectedLocation;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SelectedProductDisplayName))]
        [NotifyPropertyChangedFor(nameof(HasSelectedProduct))]
        [NotifyCanExecuteChangedFor(nameof(ProductClearCommand))]
        private Product? _selectedProduct;

        [ObservableProperty]
        private string _lotCode = string.Empty;

        /// <summary>
        /// Applied after the counts are taken, so choosing a status code narrows Rows but leaves
        /// the summary counts unchanged.
        /// </summary>
        [ObservableProperty]
        private ValidityRiskStatusCode? _selectedValidityRiskStatusCode;

        /// <summary>
        /// Each of the three counts also raises a change for TotalRiskCount, so the total stays in
        /// step when any one of them is assigned.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _expiredCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _criticalCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(TotalRiskCount))]
        private int _warningCount;

        public ObservableCollection<LotValidityRisk> Rows { get; } = [];
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ViewCommand))]
        private LotValidityRisk? _selectedItem;

        public string SelectedProductDisplayName => SelectedProduct?.Name ?? string.Empty;
        public bool HasSelectedProduct => SelectedProduct is not null;
        public int TotalRiskCount => ExpiredCount + CriticalCount + WarningCount;

        public ValidityRiskIndexVM()
        {
            _inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();
            // The task is discarded, so the constructor returns before any locations or rows have
            // loaded.
            _ = InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            await RefreshDataAsync();
            await RefreshStockLevelsAsync();
        }

        private async Task RefreshDataAsync()
        {
            await Task.WhenAll(RefreshLocationsAsync());
        }

        private async Task RefreshLocationsAsync()
        {
            // The id is captured before the list is replaced, so the selection can be restored by
            // Id on the freshly loaded instances.
            var selectedLocationId = SelectedLocation?.Id;
            // Only locations matching HasStock are offered, sorted by name with a case-insensitive
            // comparison in the current culture.
            var locations = await _locationService.GetAllAsync(null, new LocationFilter { HasStock = true }, null, false);
            var orderedLocations = locations
                .OrderBy(x => x.Name, StringComparer.CurrentCultureIgnoreCase)
                .ToList();

            await Application.Current.Dispatcher.InvokeAsync(() =>
            {
                Locations.Clear();
                foreach (var location in orderedLocations) Locations.Add(location);

                // If the previously selected location is no longer returned, the selection becomes
                // null; assigning SelectedLocation here can trigger its change hook and therefore
                // a stock refresh.
                SelectedLocation = selectedLocationId.HasValue
                    ? Locations.FirstOrDefault(x => x.Id == selectedLocationId.Value)
                    : null;
            });
        }

        private async Task RefreshStockLevelsAsync()
        {
            try
            {
                // A location or product that is not selected is passed as null rather than as an
                // empty list, and the lot code is trimmed, so " A1 " searches for "A1".
                var rows = await InventoryUtil.GetLotValidityRisksAsync(_inventoryService, new InventoryFilter
                {
                    LocationIds = SelectedLocation?.Id is Guid locationId ? [locationId] : null,
                    ProductIds = SelectedProduct?.Id is Guid productId ? [productId] : null,
                    LotCodeSearch = LotCode.Trim()
                });
                // The counts cover every returned row: with 3 expired, 2 critical and 1 warning
                // row, choosing a status code that keeps 2 rows still shows 3/2/1 and a total of
                // 6.
                var expiredCount = rows.Count(x => x.Status == ValidityRiskStatus.Expired);
                var criticalCount = rows.Count(x => x.Status == ValidityRiskStatus.Critical);
                var warningCount = rows.Count(x => x.Status == ValidityRiskStatus.Warning);
                var visibleRows = rows;

                if (SelectedValidityRiskStatusCode.HasValue)
                    visibleRows = [.. visibleRows.Where(x => x.StatusCode == SelectedValidityRiskStatusCode)];

                // Rows are ordered by expiry date, then by product name, then by lot code, with
                // both names compared case-insensitively.
                visibleRows = [.. visibleRows.OrderBy(x => x.ExpiryDate).ThenBy(x => x.Product.Name, StringComparer.CurrentCultureIgnoreCase).ThenBy(x => x.Lot.Code, StringComparer.CurrentCultureIgnoreCase)];

                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                {
                    Rows.Clear();
                    foreach (var row in visibleRows) Rows.Add(row);
                    ExpiredCount = expiredCount;
                    CriticalCount = criticalCount;
                    WarningCount = warningCount;
                });
            }
            catch (Exception ex)
            {
                // On failure, the grid and counts are emptied before the error is shown, so stale
                // results are not left on screen.
                await _uiThreadHelper.RunOnUIThreadAsync(() =>
                {
                    Rows.Clear();
                    ExpiredCount = 0;
                    CriticalCount = 0;
                    WarningCount = 0;
                    MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                });
            }
        }

        /// <summary>
        /// Each filter change starts its own unawaited refresh that reads all of the current filter
        /// values.
        /// </summary>
        partial void OnSelectedLocationChanged(Location? value) => _ = RefreshStockLevelsAsync();
        partial void OnSelectedProductChanged(Product? value) => _ = RefreshStockLevelsAsync();
        partial void OnLotCodeChanged(string value) => _ = RefreshStockLevelsAsync();
        partial void OnSelectedValidityRiskStatusCodeChanged(ValidityRiskStatusCode? value) => _ = RefreshStockLevelsAsync();

        [RelayCommand]
        private void ProductSearch()
        {
            var result = ShowProductSearchWindow();
            // A cancelled search leaves the current product selected.
            if (result is null) return;
            SelectedProduct = result;
        }

        /// <summary>
        /// CanExecute is re-evaluated because SelectedProduct notifies ProductClearCommand whenever
        /// it changes.
        /// </summary>
        [RelayCommand(CanExecute = nameof(HasSelectedProduct))]
        private void ProductClear()
        {
            SelectedProduct = null;
        }

        [RelayCommand]
        private void GridDoubleClick()
        {
            if (SelectedItem is null) return;
            // Calls View directly instead of going through ViewCommand, so View repeats its own
            // check for a lot.
            View();
        }

        [RelayCommand(CanExecute = nameof(CanView))]
        private void View()
        {
            if (SelectedItem?.Lot is not { } lot) return;
            var wnd = new LotDetailWindow(lot) { Owner = Window };
            wnd.ShowDialog();
        }

        /// <summary>
        /// Re-queried whenever SelectedItem changes, because that property notifies ViewCommand.
        /// </summary>
        private bool CanView() => SelectedItem?.Lot is not null;

        private Product? ShowProductSearchWindow()
        {
            var wnd = new ProductSearchWindow { Owner = Window };
            var result = wnd.ShowDialog();
            // A product is returned only when the dialog closes with true and has set a Result.
            if (result == true && wnd.Result is not null) return wnd.Result;
            return null;
        }
    }
}
