/*
 * Shows one product's stock balance and its stock levels grouped by product and location.
 * Construction outside the designer and each change of ProductId start a refresh that loads the
 * balance and the grouped list at the same time. Services come from the service locator, and the
 * inner layout binds to the control's own properties. A version counter stops an older list
 * refresh from adding rows once a newer one has begun.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Backoffice.UI.Partials;

/// <summary>
/// Interaction logic for ProductStockLevels.xaml
/// </summary>
[ObservableObject]
public partial class ProductStockLevels : UserControl
{
	private readonly IInventoryService _inventoryService;
	private readonly IMessageDialogService _messageDialogService;
	private readonly IProductService _productService;
	/// <summary>
	/// Incremented by each list refresh, which then compares it to its own copy before adding each
	/// row.
	/// </summary>
	private int _listRefreshVersion;

	[ObservableProperty]
	public partial StockBalance? StockBalance { get; set; } = new StockBalance();

	[ObservableProperty]
	public partial ObservableCollection<GroupedStockLevel>? StockLevels { get; set; } = [];

	[ObservableProperty]
	public partial bool IsProductPackagingColumnVisible { get; set; }

	public static readonly DependencyProperty ProductIdProperty =
		DependencyProperty.Register(nameof(ProductId), typeof(Guid?), typeof(ProductStockLevels),
		new PropertyMetadata(null,
		OnProductIdChanged));

	public Guid? ProductId
	{
		get => (Guid?)GetValue(ProductIdProperty);
		set => SetValue(ProductIdProperty, value);
	}

	public ProductStockLevels()
	{
		InitializeComponent();

		// In the designer no services are resolved and no data is loaded.
		if (DesignerProperties.GetIsInDesignMode(this)) return;

		_inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
		_messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
		_productService = ServiceLocator.GetRequiredService<IProductService>();
		LayoutRoot.DataContext = this;
		InitializeAsync();
	}

	private static void OnProductIdChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
	{
		var control = (ProductStockLevels)d;
		control.RefreshData();
	}

	private async Task InitializeAsync()
	{
		await RefreshData();
	}

	private async Task RefreshData()
	{
		// Both loads run concurrently, and the returned task completes only when both have
		// finished.
		await Task.WhenAll(RefreshBalance(), RefreshList());
	}

	private async Task RefreshBalance()
	{
		// With no product selected, the balance resets to an empty one.
		if (ProductId == null)
		{
			StockBalance = new StockBalance();
			return;
		}

		var balance = await _inventoryService.GetStockBalanceAsync(ProductId.Value);
		StockBalance = balance;
	}

	private async Task RefreshList()
	{
		var version = ++_listRefreshVersion;
		StockLevels.Clear();
		if (ProductId == null)
			return;
		try
		{
			var product = await _productService.FindByIdAsync(ProductId.Value, Shared.Common.Util.ProductUtil.MinimalIncludes);

			if (product == null) return;
			if (product.UOM == null) return;
			if (product.ProductType == null) return;

			// The packaging column is shown only when the product type code is "packagedegg".
			IsProductPackagingColumnVisible = product.ProductType.Code == "packagedegg";
			var filter = new Shared.Common.Filters.InventoryFilter
			{
				ProductIds = [ProductId.Value],
				IncludeTransit = true
			};

			// Levels, transit included, are grouped by product and location id, and each group
			// keeps its rows as Children. For example, two rows at one location with Available 3
			// and 5 become one row with Available 8.
			foreach (var gsl in (from sl in await _inventoryService.GetStockLevelsAsync(filter, true, true)
								 group sl by new { ProductId = sl.Product.Id, LocationId = sl.Location.Id } into g
								 select new GroupedStockLevel
								 {
									 Product = g.First().Product,
									 Location = g.First().Location,
									 UOM = product.UOM,
									 Available = g.Sum(sl => sl.Available),
									 Quantity = g.Sum(sl => sl.Quantity),
									 Children = new ObservableCollection<StockLevel>(g.ToList())

								 }).ToList())
			{
				// Stops if a newer refresh has started, so a previous product's rows are not added
				// to the new list.
				if (version != _listRefreshVersion) return;
				StockLevels.Add(gsl);
			}
		}
		catch (Exception ex)
		{
			// Load errors are shown in a dialog instead of being thrown.
			_messageDialogService.ShowError(ex.Message, "ErrorLoadingStockLevels");
		}
	}
}
