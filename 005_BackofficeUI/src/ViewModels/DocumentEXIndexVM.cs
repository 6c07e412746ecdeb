/*
 * Shows a paged grid of documents limited to one fixed document type, with an optional
 * shipment-date filter and a search text. The constructor resolves its services, subscribes to
 * document change events so the grid reloads, and starts the first load. Each load goes through
 * RunAndReportAsync, which turns any failure into an error dialog. Data is fetched first, and the
 * bound Items collection is then replaced on the UI thread.
 */
using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentEXIndexVM : BaseEntityPaginatedIndexVM<Document>
{
	private readonly IDocumentService _documentService;
	private readonly IDocumentTypeService _documentTypeService;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IUIThreadHelper _uiThreadHelper;

	private DocumentType? _documentType;

	#region Collections

	public ObservableCollection<Document> Items { get; } = [];

    #endregion

    #region Columns

    public ObservableCollection<Shared.Wpf.Common.DataGridColumnModel> ColumnDefinitions { get; } =
	    [
		    new Shared.Wpf.Common.TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
		    new Shared.Wpf.Common.TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" },
		    new Shared.Wpf.Common.TextDataGridColumnModel { Header = "Cliente", Width = "*", Binding = "CustomerName" },
		    new Shared.Wpf.Common.TextDataGridColumnModel { Header = "Transportadora", Width = "*", Binding = "CarrierName" },
		    new Shared.Wpf.Common.TextDataGridColumnModel { Header = "Dt. Expedição", Width = "100", Binding = "ShipmentDate", StringFormat = "dd/MM/yyyy" },
		    new Shared.Wpf.Common.BadgeDataGridColumnModel { Header = "Estado", Width = "110", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground = "White" }
	    ];

	#endregion

	#region Search & Filter

	[ObservableProperty]
	public partial string? SearchQuery { get; set; } = string.Empty;

	[ObservableProperty]
	public partial Document? SelectedItem { get; set; }

	[ObservableProperty]
	public partial DateTime? FilterShipmentDate { get; set; }

	#endregion

	public DocumentEXIndexVM(DateTime? shipmentDate = null)
	{
		_documentService = ServiceLocator.GetRequiredService<IDocumentService>();
		_documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
		_entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
		_uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

		// Any Document change event refreshes the current page with the current filters, whichever
		// document changed.
		_entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
		{
			_ = RunAndReportAsync(RefreshDataAsync());
		});

		// A non-null shipmentDate raises OnFilterShipmentDateChanged, which starts a load of its
		// own. Null leaves the property unchanged and raises nothing.
		FilterShipmentDate = shipmentDate;

		_ = RunAndReportAsync(LoadDataAsync());
	}

	#region Methods

	/// <summary>
	/// Awaits fire-and-forget work so its exceptions are observed. Failures become an error dialog
	/// on the UI thread instead of propagating.
	/// </summary>
	private async Task RunAndReportAsync(Task task)
	{
		try
		{
			await task;
		}
		catch (Exception ex)
		{
			await _uiThreadHelper.RunOnUIThreadAsync(() =>
				System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error));
		}
	}

	private async Task LoadDataAsync()
	{
		List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
		// First throws if no type has this code. Through RunAndReportAsync that shows the error
		// dialog, and the refresh below is skipped.
		_documentType = documentTypes.First(t => t.Code == "EX");

		await RefreshDataAsync();
	}

	private async Task RefreshDataAsync()
	{
		DocumentFilter filter = new()
		{
			DocumentTypeId = DocumentType.EXId
		};

		if (FilterShipmentDate.HasValue)
		{
			// Only the date part is sent, so the time of day in the filter value is dropped.
			filter.ShipmentDate = FilterShipmentDate.Value.Date;
		}

		// Sends the base class's page and page size, the search text, the filter, a null argument
		// and a list of related entity names.
		PaginatedResult<Document> paginatedResults = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, null, ["Customer", "DestinationLocation", "OriginLocation", "DocumentStatus"]);

		// Items is bound to the grid, so it is replaced on the UI thread. The page numbers the
		// service returns replace the ones that were requested.
		await _uiThreadHelper.RunOnUIThreadAsync(async () =>
		{
			Items.Clear();

			CurrentPage = paginatedResults.CurrentPage;
			TotalPages = paginatedResults.TotalPages;

			foreach (Document item in paginatedResults.Items)
			{
				Items.Add(item);
			}
		});
	}

	partial void OnFilterShipmentDateChanged(DateTime? oldValue, DateTime? newValue)
	{
		// Going back to page 1 keeps an old page index from running past the smaller result set of
		// the new date.
		CurrentPage = 1;
		_ = RunAndReportAsync(LoadDataAsync());
	}
	#endregion

	#region Commands

	[RelayCommand]
	public async Task Add()
	{
		DocumentEXDetailWindow window = new(null)
		{
			Owner = Window
		};

		// ShowDialog blocks until the window closes; no reload follows it here.
		window.ShowDialog();

		await Task.CompletedTask;
	}

	[RelayCommand]
	public async Task Edit()
	{
		if (SelectedItem is null)
		{
			return;
		}

		// Opens the detail window with the selected document's id, where Add passes null.
		DocumentEXDetailWindow window = new(SelectedItem.Id)
		{
			Owner = Window
		};

		window.ShowDialog();
		await Task.CompletedTask;
	}

	[RelayCommand]
	public override async Task Refresh()
	{
		// Also reloads the document types, not just the current page.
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
		CurrentPage = 1;
		await LoadDataAsync();
	}

	[RelayCommand]
	public async Task ClearSearch()
	{
		SearchQuery = string.Empty;
		// Clearing the text and page before reloading returns the first page under the current
		// date filter only.
		CurrentPage = 1;

		await LoadDataAsync();
	}

	[RelayCommand]
	public static async Task Delete()
	{
		await Task.CompletedTask;
	}

	#endregion
}
