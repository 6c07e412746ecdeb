/*
 * A WPF user control that lists a product's stock movements, filtered by warehouse and an optional
 * date range. The constructor resolves its services, binds LayoutRoot to the control itself, and
 * loads the warehouses that hold stock, with an all-warehouses entry placed first. Changing
 * ProductId, the selected warehouse, the start date or the end date calls RefreshList. RefreshList
 * reloads the product on the UI thread and then replaces StockHistory with the inventory service's
 * result.
 */
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Backoffice.UI.Partials;

/// <summary>
/// Interaction logic for ProductStockHistory.xaml
/// </summary>
[ObservableObject]
public partial class ProductStockHistory : UserControl
{
	//Fields
	private readonly IInventoryService _inventoryService;
	private readonly ILocationService _locationService;
	private readonly IProductService _productService;
	private readonly IUIThreadHelper _uiThreadHelper;

	//ObservableClasses
	[ObservableProperty]
	private List<Location> warehouses = new();

	[ObservableProperty]
	private Location selectedWarehouse;

	[ObservableProperty]
	private DateTime? startDate;

	[ObservableProperty]
	private DateTime? endDate;

	[ObservableProperty]
	List<StockMovement> stockHistory = new();

	public Guid? ProductId
	{
		get => (Guid?)GetValue(ProductIdProperty);
		set => SetValue(ProductIdProperty, value);
	}

	/// <summary>
	/// The default is null, which means no product; in that case RefreshList sets an empty list.
	/// </summary>
	public static readonly DependencyProperty ProductIdProperty = DependencyProperty.Register(
		nameof(ProductId), typeof(Guid?), typeof(ProductStockHistory), new PropertyMetadata(null, OnProductIdChanged));

	[ObservableProperty]
	private bool isProductPackagingColumnVisible;

	//Constructor
	public ProductStockHistory()
	{
		InitializeComponent();

		// In design mode no services are resolved and nothing loads, so the service fields stay
		// null.
		if (DesignerProperties.GetIsInDesignMode(this))
		{
			return;
		}

		//Fields
		_inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
		_locationService = ServiceLocator.GetRequiredService<ILocationService>();
		_productService = ServiceLocator.GetRequiredService<IProductService>();
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

		//DataContext
		LayoutRoot.DataContext = this;

		//Initialize
		InitializeAsync();
	}

	//Dependency Property Event Handlers
	private static void OnProductIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var control = (ProductStockHistory)d;
		control.RefreshList();
	}

	//Property Changed Handlers
	partial void OnSelectedWarehouseChanged(Location oldValue, Location newValue)
	{
		RefreshList();
	}

	partial void OnStartDateChanged(DateTime? oldValue, DateTime? newValue)
	{
		RefreshList();
	}

	partial void OnEndDateChanged(DateTime? oldValue, DateTime? newValue)
	{
		RefreshList();
	}

	//Methods
	private async Task InitializeAsync()
	{
		await RefreshData();
		// After the reload, the first entry is the all-warehouses entry with a null Id, so the
		// list starts unfiltered by location. Setting the selection here triggers RefreshList.
		SelectedWarehouse = Warehouses.FirstOrDefault();
	}

	//Data Methods
	private async Task RefreshData()
	{
		var tasks = new List<Task>
		{
			RefreshWarehouses()
		};
		await Task.WhenAll(tasks);
	}

	private async Task RefreshWarehouses()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			var newWarehouses = new List<Location>();
			var allWarehouses = await _locationService.GetAllAsync(filter: new LocationFilter { HasStock = true });

			//remember previously selected warehouse
			var selectedWarehouseId = SelectedWarehouse?.Id;
			//clear it, so that all locations are displayed in the ui
			SelectedWarehouse = null;

			// This entry's null Id becomes LocationIds = null in RefreshList, which means no
			// location filter is applied.
			newWarehouses.Add(new Location { Id = null, Name = "[Todos os armazens]" });
			foreach (var location in allWarehouses)
			{
				newWarehouses.Add(location);
			}
			Warehouses = newWarehouses;

			//restore warehouse selection
			if (selectedWarehouseId.HasValue)
			{
				// If the previously chosen warehouse no longer has stock, found is null and the
				// selection stays cleared.
				var found = Warehouses.FirstOrDefault(u => u.Id == selectedWarehouseId);
				SelectedWarehouse = found;
			}
		});
	}

	private async Task RefreshList()
	{
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			// Guard: if ProductId is null, set collection to empty
			if (!ProductId.HasValue)
			{
				StockHistory = new List<StockMovement>();
				return;
			}

			var product = await _productService.FindByIdAsync(ProductId.Value, includes: new[] { "ProductType" });

			// Guard: if entity not found, set collection to empty
			if (product is null || product.ProductType is null)
			{
				StockHistory = new List<StockMovement>();
				return;
			}

			// The packaging column is shown only for products whose type code is "packagedegg". It
			// is set before the query runs, so it also updates when that query fails.
			IsProductPackagingColumnVisible = product.ProductType.Code == "packagedegg";

			// For example, a selected warehouse with Id X gives LocationIds = [X], while the
			// all-warehouses entry or no selection gives null. A null StartDate or EndDate is
			// passed through as null.
			var filters = new InventoryFilter
			{
				LocationIds = SelectedWarehouse?.Id == null ? null : new List<Guid>(1) { SelectedWarehouse.Id.Value },
				ProductIds = new List<Guid> { ProductId.Value },
				StartDate = StartDate,
				EndDate = EndDate,
			};
			try
			{
				StockHistory = await _inventoryService.GetStockHistoryAsync(filters);
			}
			catch (Exception ex)
			{
				// On failure the exception message is shown and StockHistory keeps its previous
				// contents.
				MessageBox.Show(ex.Message);
			}
		});
	}
}
