/*
 * Lets the user pick lines not yet carried over from one customer's EC documents in one series,
 * then returns the document trimmed to the ticked lines. The constructor hooks the line collection
 * and blocks on a load that fills customers and series, restores the given selections by Id and
 * then lists documents. Choosing a series reloads the documents, and choosing a document rebuilds
 * the selectable lines, skipping those in the pre-selected map. Ticking lines re-evaluates
 * Confirm, and Confirm or Cancel ends the dialog through RequestClose.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common;
using Shared.Common.Dtos;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using System.Collections.ObjectModel;

namespace Shared.Client.ViewModels;

public partial class DocumentECSearchDialogViewModel : CommunityToolkit.Mvvm.ComponentModel.ObservableObject
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentLineService _documentLineService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly ICustomerService _customerService;
    private readonly ISeriesService _seriesService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly Guid _seriesId;
    private readonly Guid _customerId;
    private DocumentType _ecDocumentType;
    /// <summary>
    /// Maps a document Id to the Ids of its lines that are already picked. A null argument becomes
    /// an empty map, so lookups never see null.
    /// </summary>
    private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    [ObservableProperty]
    private Customer? _selectedCustomer;

    [ObservableProperty]
    private Series? _selectedSeries;

    [ObservableProperty]
    private Document? _selectedDocument;

    [ObservableProperty]
    private DocumentLine? _selectedDocumentLine;

    public ObservableCollection<Document> Documents { get; } = [];

    public ObservableCollection<Customer> Customers { get; } = [];

    public ObservableCollection<Series> Series { get; } = [];

    public ObservableCollection<SelectableItem<DocumentLine>> DocumentLines { get; } = [];

    public DocumentECSearchDialogViewModel(Guid seriesId, Guid customerId, Dictionary<Guid, List<Guid>> preSelectedIds)
    {
        _documentService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentService>();
        _documentLineService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentTypeService = DI.Infrastructure.ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _customerService = DI.Infrastructure.ServiceLocator.GetRequiredService<ICustomerService>();
        _seriesService = DI.Infrastructure.ServiceLocator.GetRequiredService<ISeriesService>();
        _entityEventStore = DI.Infrastructure.ServiceLocator.GetRequiredService<IEntityEventStore>();
        // Hooked before the load so that every line added later gets its PropertyChanged handler.
        DocumentLines.CollectionChanged += OnDocumentLinesChanged;

        _preSelectedIds = preSelectedIds ?? [];
        _seriesId = seriesId;
        _customerId = customerId;

        Task.Run(async () => await this.LoadDataAsync()).Wait();
    }

    public event Action<Boolean, Document?>? RequestClose;

    /// <summary>
    /// Moves the IsSelected listener onto items as they enter or leave DocumentLines. It also
    /// refreshes Confirm, because adding or removing lines can change whether any line is ticked.
    /// </summary>
    private void OnDocumentLinesChanged(Object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (SelectableItem<DocumentLine> item in e.OldItems)
            {
                item.PropertyChanged -= OnDocumentLinePropertyChanged;
            }
        }

        if (e.NewItems != null)
        {
            foreach (SelectableItem<DocumentLine> item in e.NewItems)
            {
                item.PropertyChanged += OnDocumentLinePropertyChanged;
            }
        }

        this.ConfirmCommand.NotifyCanExecuteChanged();
    }
    private void OnDocumentLinePropertyChanged(Object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (sender is null) return;

        if (e.PropertyName == nameof(SelectableItem<DocumentLine>.IsSelected))
        {
            this.ConfirmCommand.NotifyCanExecuteChanged();
        }
    }

    private async Task LoadDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // Throws when no type has code EC. It is read first because RefreshDocuments filters by
        // this Id.
        _ecDocumentType = documentTypes.First(t => t.Code == "EC");

        await this.RefreshDataAsync();
        // The series is set through its field so the change hook does not start a second document
        // refresh beside the awaited one below. A Guid with no match leaves that selection null and
        // the document list empty.
        this.SelectedCustomer = this.Customers.FirstOrDefault(s => s.Id == _customerId);
        _selectedSeries = this.Series.FirstOrDefault(s => s.Id == _seriesId);
        this.OnPropertyChanged(nameof(SelectedSeries));
        await this.RefreshDocuments();
    }

    private async Task RefreshDataAsync()
    {
        await this.RefreshCustomers();
        await this.RefreshSeries();
    }

    private async Task RefreshCustomers()
    {
        var items = await _customerService.GetAllAsync();

        // The selection is cleared before the list so it never points at a removed item. It is
        // then restored by Id against the new instances and stays null if that customer is gone.
        // RefreshSeries follows the same sequence.
        var selectedCustomerId = this.SelectedCustomer?.Id;
        this.SelectedCustomer = null;
        this.Customers.Clear();
        foreach (var c in items)
        {
            this.Customers.Add(c);
        }
        if (selectedCustomerId != null)
        {
            this.SelectedCustomer = this.Customers.FirstOrDefault(c => c.Id == selectedCustomerId);
        }
    }

    private async Task RefreshSeries()
    {
        var items = await _seriesService.GetAllAsync();

        var selectedSeriesId = this.SelectedSeries?.Id;
        this.SelectedSeries = null;
        this.Series.Clear();
        foreach (var c in items)
        {
            this.Series.Add(c);
        }
        if (selectedSeriesId != null)
        {
            this.SelectedSeries = this.Series.FirstOrDefault(c => c.Id == selectedSeriesId);
        }
    }

    private async Task RefreshDocuments()
    {
        // Without both a series and a customer no query is made, and the list is just emptied.
        if (this.SelectedSeries is null || this.SelectedCustomer is null)
        {
            this.Documents.Clear();
            return;
        }

        var includes = new[] { $"{nameof(Document.DocumentLines)}", $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}" };
        var filters = new DocumentFilter
        {
            DocumentTypeId = _ecDocumentType.Id,
            SeriesId = this.SelectedSeries.Id,
            CustomerId = this.SelectedCustomer.Id,
        };
        var documents = await _documentService.GetAllAsync(null, filters, includes);

        Documents.Clear();
        foreach (var document in documents)
        {
            if (document.DocumentLines != null && document.DocumentLines.Any())
            {
                // A document is shown unless its pre-picked Ids cover all of its lines. With 3
                // lines and 2 Ids listed it stays; with 3 Ids it is hidden.
                if (!_preSelectedIds.TryGetValue(document.Id!.Value, out var selectedLineIds) || selectedLineIds.Count < document.DocumentLines.Count)
                {
                    Documents.Add(document);
                }
            }
        }
    }

    partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
    {
        if (oldValue == newValue) return;

        // The refresh is started and not awaited, because this hook returns void.
        _ = this.RefreshDocuments();
    }

    async partial void OnSelectedDocumentChanged(Document? value)
    {
        try
        {
            await this.RefreshDocumentLines();
        }
        catch (Exception)
        {
            throw;
        }
    }

    private async Task RefreshDocumentLines()
    {
        // Cleared first, so a missing document or line list leaves the list empty.
        this.DocumentLines.Clear();

        if (this.SelectedDocument is null) { return; }
        if (this.SelectedDocument.DocumentLines is null) { return; }

        // Lines listed for this document in the pre-selected map are skipped. With no entry for
        // the document, every line is offered.
        var selectedLineIds = this._preSelectedIds.GetValueOrDefault(this.SelectedDocument.Id!.Value) ?? [];
        foreach (var dl in this.SelectedDocument.DocumentLines)
        {
            if (!selectedLineIds.Contains(dl.Id!.Value))
            {
                DocumentLines.Add(new SelectableItem<DocumentLine>(dl, true));
            }
        }

        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task ToggleSelectAll()
    {
        // If every line is ticked this unticks all of them; otherwise it ticks all. On an empty
        // list All is true, so select is false and nothing changes.
        var select = !DocumentLines.All(dl => dl.IsSelected);

        foreach (var item in DocumentLines)
        {
            item.IsSelected = select;
        }

        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Cancel()
    {
        this.RequestClose?.Invoke(false, null);
        await Task.CompletedTask;
    }

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public async Task Confirm()
    {
        // Repeats the CanConfirm checks, so a direct call with nothing ticked returns without
        // closing.
        if (this.SelectedDocument is null) return;

        if (!DocumentLines.Any(dl => dl.IsSelected))
        {
            return;
        }

        var selectedLineIds = DocumentLines.Where(dlm => dlm.IsSelected).Select(dlm => dlm.Item.Id).ToList();
        // Replaces the line list on the selected document instance with just the ticked lines, in
        // their original order. Pre-picked lines are dropped as well, since they were never
        // offered. With A, B and C offered and A and C ticked, the document goes back holding A
        // and C.
        this.SelectedDocument.DocumentLines = [.. this.SelectedDocument.DocumentLines!.Where(dl => selectedLineIds.Contains(dl.Id!.Value))];

        this.RequestClose?.Invoke(true, this.SelectedDocument);
        await Task.CompletedTask;
    }

    /// <summary>
    /// Re-evaluated whenever lines are added, removed or ticked. It is true only when a document is
    /// chosen and at least one line is ticked.
    /// </summary>
    private Boolean CanConfirm()
    {
        if (this.SelectedDocument is null) return false;
        if (!DocumentLines.Any(dl => dl.IsSelected)) return false;

        return true;
    }
}
