/*
 * Lets the user pick one document of type "RF" for a given series and supplier and choose which of
 * its lines to take. The constructor waits while document types, suppliers and series load, then
 * the RF documents matching the chosen series and supplier. Picking a document rebuilds
 * DocumentLines from the lines not listed in the preselected ids, all checked at first. Each check
 * change re-evaluates ConfirmCommand. Confirm cuts the document's lines down to the checked ones
 * and raises RequestClose with true, while Cancel raises it with false and null.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.Factories;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentRFSearchVM : ObservableObject
{
	private readonly IDocumentService _documentService;
	private readonly IDocumentLineService _documentLineService;
	private readonly IDocumentTypeService _documentTypeService;
	private readonly IEntityEventStore _entityEventStore;
	private readonly IMessageDialogService _messageDialogService;
	private readonly ISupplierService _supplierService;
	private readonly ISeriesService _seriesService;
	private readonly IWindowFactory _windowFactory;

	public Window Window { get; set; }

	private readonly Guid _seriesId;
	private readonly Guid _supplierId;
	private DocumentType _rfDocumentType = null;
	/// <summary>
	/// Maps a document id to line ids already taken. Those lines are hidden, and a document with at
	/// least as many taken ids as lines is left out of Documents.
	/// </summary>
	private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;
	/// <summary>
	/// Raised with true and the trimmed document on confirm, or with false and null on cancel.
	/// </summary>
	public event Action<bool, Document>? RequestClose;

	public ObservableCollection<Document> Documents { get; } = [];
	public ObservableCollection<Supplier> Suppliers { get; } = [];
	public ObservableCollection<Series> Series { get; } = [];
	public ObservableCollection<DocumentLineModel> DocumentLines { get; } = [];

	[ObservableProperty]
	public partial string SearchQuery { get; set; } = string.Empty;

	[ObservableProperty]
	public partial Supplier? SelectedSupplier { get; set; } = null;

	[ObservableProperty]
	public partial Series? SelectedSeries { get; set; } = null;

	[ObservableProperty]
	public partial Document? SelectedDocument { get; set; } = null;

	[ObservableProperty]
	public partial DocumentLineModel? SelectedDocumentLine { get; set; } = null;

	public DocumentRFSearchVM(
		IDocumentService documentService,
		IDocumentLineService documentLineService,
		IDocumentTypeService documentTypeService,
		IEntityEventStore entityEventStore,
		IMessageDialogService messageDialogService,
		ISupplierService supplierService,
		ISeriesService seriesService,
		IWindowFactory windowFactory,
		Guid seriesId,
		Guid supplierId,
		Dictionary<Guid, List<Guid>> preSelectedIds)
	{
		_documentService = documentService;
		_documentLineService = documentLineService;
		_documentTypeService = documentTypeService;
		_entityEventStore = entityEventStore;
		_messageDialogService = messageDialogService;
		_supplierService = supplierService;
		_seriesService = seriesService;
		_windowFactory = windowFactory;

		// Subscribed before any line is added, so every line added later gets its PropertyChanged
		// handler.
		DocumentLines.CollectionChanged += OnDocumentLinesChanged;

		_preSelectedIds = preSelectedIds ?? [];
		_seriesId = seriesId;
		_supplierId = supplierId;

		// The constructor blocks until loading ends, so the collections and selections are filled
		// when it returns. A loading error comes out of Wait as an AggregateException.
		Task.Run(async () => await LoadDataAsync()).Wait();
	}

	private void OnDocumentLinesChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
	{
		if (e.OldItems != null)
		{
			foreach (DocumentLineModel model in e.OldItems)
			{
				model.PropertyChanged -= OnDocumentLinePropertyChanged;
			}
		}
		if (e.NewItems != null)
		{
			foreach (DocumentLineModel model in e.NewItems)
			{
				model.PropertyChanged += OnDocumentLinePropertyChanged;
			}
		}
		// Adding or removing lines can change whether any checked line remains.
		ConfirmCommand.NotifyCanExecuteChanged();
	}

	private void OnDocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
	{
		if (sender == null) return;
		if (e.PropertyName == nameof(DocumentLineModel.IsSelected))
		{
			ConfirmCommand.NotifyCanExecuteChanged();
		}
	}

	private async Task LoadDataAsync()
	{
		List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
		// First throws if no document type has code "RF". RefreshDocuments relies on this field
		// being set.
		_rfDocumentType = documentTypes.First(t => t.Code == "RF");

		await RefreshSuppliers();
		await RefreshSeries();

		// Setting the series fires OnSelectedSeriesChanged while the supplier is still null, so
		// that refresh only clears Documents. The call below does the real load.
		SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);
		SelectedSupplier = Suppliers.FirstOrDefault(s => s.Id == _supplierId);

		await RefreshDocuments();
	}

	private async Task RefreshSuppliers()
	{
		List<Supplier> suppliers = await _supplierService.GetAllAsync();
		// The id is kept before the list is rebuilt, so the selection is restored by id. It
		// becomes null if that supplier is gone.
		Guid? selectedSupplierId = SelectedSupplier?.Id;

		SelectedSupplier = null;

		Suppliers.Clear();
		foreach (var s in suppliers)
		{
			Suppliers.Add(s);
		}

		if (selectedSupplierId != null)
		{
			SelectedSupplier = Suppliers.FirstOrDefault(s => s.Id == selectedSupplierId);
		}
	}

	private async Task RefreshSeries()
	{
		List<Series> series = await _seriesService.GetAllAsync();
		Guid? selectedSeriesId = SelectedSeries?.Id;

		// Clearing the selection fires OnSelectedSeriesChanged, which empties Documents until the
		// series is reselected below.
		SelectedSeries = null;

		Series.Clear();
		foreach (var s in series)
		{
			Series.Add(s);
		}

		if (selectedSeriesId != null)
		{
			SelectedSeries = Series.FirstOrDefault(s => s.Id == selectedSeriesId);
		}
	}

	private async Task RefreshDocuments()
	{
		// Both a series and a supplier are needed to build the filter.
		if (SelectedSeries == null || SelectedSupplier == null)
		{
			Documents.Clear();
			return;
		}

		string[] relations = ["DocumentLines", "DocumentLines.Product"];
		// Loading the lines and their products lets the list skip empty documents and show line
		// details without another query.
		DocumentFilter filter = new()
		{
			DocumentTypeId = _rfDocumentType.Id!.Value,
			SeriesId = SelectedSeries.Id,
			SupplierId = SelectedSupplier.Id
		};

		List<Document> docs = await _documentService.GetAllAsync(null, filter, relations);

		Documents.Clear();
		foreach (var doc in docs)
		{
			if (doc.DocumentLines == null || doc.DocumentLines.Count == 0) continue;

			// Counts are compared, not ids. A document with 3 lines and 3 taken ids is dropped,
			// while one with only 2 taken ids is kept.
			if (!_preSelectedIds.TryGetValue(doc.Id!.Value, out List<Guid>? preSelectedIds)
				|| preSelectedIds.Count < doc.DocumentLines.Count)
			{
				Documents.Add(doc);
			}
		}
	}

	private async Task RefreshDocumentLines()
	{
		DocumentLines.Clear();

		if (SelectedDocument == null) return;
		if (SelectedDocument.DocumentLines == null) return;

		// A document with no entry has none of its lines taken.
		var preSelectedIds = _preSelectedIds.GetValueOrDefault(SelectedDocument.Id!.Value) ?? [];

		foreach (var line in SelectedDocument.DocumentLines)
		{
			// Lines already taken are skipped, and the rest start checked.
			if (preSelectedIds.Contains(line.Id!.Value)) continue;

			var model = new DocumentLineModel(line)
			{
				IsSelected = true
			};
			DocumentLines.Add(model);
		}

		await Task.CompletedTask;
	}

	[RelayCommand]
	public async Task ToggleSelectAll()
	{
		// If every line is checked, all are unchecked, otherwise all are checked. With no lines,
		// All is true, so the loop does nothing.
		bool targetState = !DocumentLines.All(dl => dl.IsSelected);
		foreach (var line in DocumentLines)
		{
			line.IsSelected = targetState;
		}
		await Task.CompletedTask;
	}

	[RelayCommand]
	public async Task Cancel()
	{
		RequestClose?.Invoke(false, null);
		await Task.CompletedTask;
	}

	[RelayCommand(CanExecute = nameof(CanConfirm))]
	public async Task Confirm()
	{
		if (SelectedDocument == null) return;
		if (!DocumentLines.Any(dl => dl.IsSelected)) return;

		var selectedLineIds = DocumentLines.Where(dlm => dlm.IsSelected).Select(dlm => dlm.Id).ToList();
		// Replaces the line list on the same Document instance held in Documents, keeping only the
		// checked lines.
		SelectedDocument.DocumentLines = SelectedDocument.DocumentLines!.Where(dl => selectedLineIds.Contains(dl.Id)).ToList();

		RequestClose?.Invoke(true, SelectedDocument);
		await Task.CompletedTask;
	}

	/// <summary>
	/// Matches the guards in Confirm, so the button is enabled only when they would pass.
	/// </summary>
	private bool CanConfirm()
	{
		if (SelectedDocument == null) return false;
		if (!DocumentLines.Any(dl => dl.IsSelected)) return false;
		return true;
	}

	async partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
	{
		// Skips the refresh when the same instance is assigned again.
		if (oldValue == newValue)
			return;

		try
		{
			await RefreshDocuments();
		}
		catch (Exception ex)
		{
			// The error is shown to the user so it does not escape this async void handler.
			_messageDialogService.Show(ex.Message, "");
		}
	}

	/// <summary>
	/// Also runs when the selection becomes null, which leaves DocumentLines empty.
	/// </summary>
	async partial void OnSelectedDocumentChanged(Document? value)
	{
		try
		{
			await RefreshDocumentLines();
		}
		catch (Exception ex)
		{
			_messageDialogService.Show(ex.Message, "");
		}
	}
}
