/*
 * Backs a read-only view of production requirements for one date and, optionally, one egg
 * production system. The constructor gets its services from the service locator and starts
 * loading. The system options are filled first. Then requirements are fetched through
 * InventoryUtil and copied into Items on the UI thread. Changing the selected system or the
 * calendar day starts a new load, and a version counter lets only the latest load write to Items.
 * Items is shown grouped by promised delivery date and sorted by date, then product name; the
 * three totals are raised again after each load.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Shared.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace Backoffice.UI.ViewModels;

public partial class ProductionRequirementsConsultVM : ObservableObject
{
	private readonly IDocumentService _documentService;
	private readonly IEggProductionSystemService _eggProductionSystemService;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IInventoryService _inventoryService;
	private readonly IProductPackagingService _productPackagingService;
	private readonly IUIThreadHelper _uiThreadHelper;

	private readonly List<ProductionRequirement> _allItems = new();

	/// <summary>
	/// When true, changes to the selected system or date do not start a reload.
	/// </summary>
	private bool _suspendRefresh;
	/// <summary>
	/// Incremented at the start of each load; a load whose number no longer matches when its
	/// results arrive leaves Items untouched.
	/// </summary>
	private int _refreshVersion;

	public ObservableCollection<OptionWithCount<EggProductionSystem>> EggProductionSystemOptions { get; } = new();
	public ObservableCollection<string> CustomerOptions { get; } = new();
	public ObservableCollection<ProductionRequirement> Items { get; } = [];

	[ObservableProperty]
	public partial OptionWithCount<EggProductionSystem> SelectedEggProductionSystemOption { get; set; }

	[ObservableProperty]
	public partial DateTime SelectedDate { get; set; } = DateTime.Today;

	[ObservableProperty]
	public partial ProductionRequirement SelectedItem { get; set; }

	/// <summary>
	/// Totals are summed over Items on every read, so bindings see new values only when
	/// NotifySummaryProperties raises the change.
	/// </summary>
	public decimal TotalOrderedQuantity => Items.Sum(x => x.OrderedQuantity);
	public decimal TotalAvailableFinishedStock => Items.Sum(x => x.QuantityInStock);
	public decimal TotalNetRequirement => Items.Sum(x => x.QuantityToProduce);

	public ProductionRequirementsConsultVM()
	{
		_documentService = ServiceLocator.GetRequiredService<IDocumentService>();
		_eggProductionSystemService = ServiceLocator.GetRequiredService<IEggProductionSystemService>();
		_entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
		_inventoryService = ServiceLocator.GetRequiredService<IInventoryService>();
		_productPackagingService = ServiceLocator.GetRequiredService<IProductPackagingService>();
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

		// Not awaited; ObserveAsync turns any failure in the initial load into an error message
		// box instead of an unobserved exception.
		_ = ObserveAsync(InititalizeAsync());
	}

	private static async Task ObserveAsync(Task task)
	{
		try
		{
			await task;
		}
		catch (Exception ex)
		{
			System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
		}
	}

	private async Task InititalizeAsync()
	{
		await RefreshDataAsync();
		await RefreshItemsAsync();
	}

	private async Task RefreshDataAsync()
	{
		await Task.WhenAll(
			RefreshEggProductionSystems()
		);
	}

	private async Task RefreshEggProductionSystems()
	{
		var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();
		// The current selection is remembered by id because the option objects are rebuilt below.
		var selectedEggProductionSystemId = SelectedEggProductionSystemOption?.Item?.Id;

		EggProductionSystemOptions.Clear();
		// This option carries no system and stands for all of them; selecting it passes a null id
		// to the requirements query.
		EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(null, "[Todos]"));
		foreach (var eggProductionSystem in eggProductionSystems)
		{
			EggProductionSystemOptions.Add(new OptionWithCount<EggProductionSystem>(eggProductionSystem, eggProductionSystem.Name));
		}
		// On first load nothing is selected, so the null id matches the all-systems option, and
		// that change of selection starts a reload through
		// OnSelectedEggProductionSystemOptionChanged. If the previously selected system no longer
		// exists, nothing matches and the selection becomes null.
		SelectedEggProductionSystemOption = EggProductionSystemOptions.FirstOrDefault(eps => eps.Item?.Id == selectedEggProductionSystemId);
	}

	private async Task RefreshItemsAsync()
	{
		// Example: loads 1 and 2 start; if load 1 finishes last, _refreshVersion is 2, so its
		// results are skipped.
		var version = ++_refreshVersion;
		var productionRequiremens = await InventoryUtil.GetProductionRequirementsAsync(null, SelectedDate,
			SelectedEggProductionSystemOption?.Item?.Id,
			_documentService, _inventoryService, _productPackagingService);

		//Update UI
		await _uiThreadHelper.RunOnUIThreadAsync(() =>
		{
			if (version != _refreshVersion)
			{
				return;
			}
			Items.Clear();
			foreach (var item in productionRequiremens)
			{
				Items.Add(item);
			}
			ApplyGrouping();
		});
		// Raised even when this load was stale; the totals then reflect whatever Items currently
		// holds.
		NotifySummaryProperties();
	}

	private void ApplyGrouping()
	{
		var view = CollectionViewSource.GetDefaultView(Items);
		// DeferRefresh applies all group and sort changes as a single view refresh when disposed,
		// not one refresh per change.
		using (view.DeferRefresh())
		{
			// The default view is the same object for Items on every load, so clearing first keeps
			// descriptions from piling up.
			view.GroupDescriptions.Clear();
			view.SortDescriptions.Clear();

			view.GroupDescriptions.Add(new PropertyGroupDescription(nameof(ProductionRequirement.PromisedDeliveryDate)));
			view.SortDescriptions.Add(new SortDescription(nameof(ProductionRequirement.PromisedDeliveryDate), System.ComponentModel.ListSortDirection.Ascending));
			view.SortDescriptions.Add(new SortDescription(nameof(ProductionRequirement.ProductName), System.ComponentModel.ListSortDirection.Ascending));
		}
	}

	private void NotifySummaryProperties()
	{
		OnPropertyChanged(nameof(TotalOrderedQuantity));
		OnPropertyChanged(nameof(TotalAvailableFinishedStock));
		OnPropertyChanged(nameof(TotalNetRequirement));
	}

	partial void OnSelectedEggProductionSystemOptionChanged(OptionWithCount<EggProductionSystem> oldValue, OptionWithCount<EggProductionSystem> newValue)
	{
		if (!_suspendRefresh && oldValue != newValue)
		{
			_ = ObserveAsync(RefreshItemsAsync());
		}
	}

	partial void OnSelectedDateChanged(DateTime oldValue, DateTime newValue)
	{
		// Only the calendar day matters; a new time on the same day does not reload.
		if (!_suspendRefresh && oldValue.Date != newValue.Date)
		{
			_ = ObserveAsync(RefreshItemsAsync());
		}
	}
}
