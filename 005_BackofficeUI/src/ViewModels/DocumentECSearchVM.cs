/*
 * Lets the user pick a document of the type coded "EC" for a given customer and series, and choose
 * which of its lines to return, hiding lines whose ids are listed in the preselection map. The
 * constructor starts a background load that resolves the EC type, fills the customer, series and
 * document lists, then selects the customer and series passed in. Selecting the series is what
 * reloads the documents. Choosing a document rebuilds the line list, and line additions and
 * IsSelected changes re-evaluate whether Confirm can run. Confirm trims the chosen document to its
 * selected lines and hands it back through RequestClose, while Cancel reports false with no
 * document.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Events.Interfaces;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;


namespace Backoffice.UI.ViewModels
{
    public partial class DocumentECSearchVM : ObservableObject
    {
        private readonly ICustomerService _customerService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IDocumentService _documentService;
        private readonly IDocumentLineService _documentLineService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IMessageDialogService _messageDialogService;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;
        private readonly Guid _seriesId;
        private readonly Guid _customerId;
        private DocumentType _ecDocumentType;
        /// <summary>
        /// Maps a document id to the ids of its lines that are excluded from this search; a null
        /// map passed to the constructor becomes an empty one.
        /// </summary>
        private readonly Dictionary<Guid, List<Guid>> _preSelectedIds;

        public Window? Window { get; set; }
        /// <summary>
        /// Raised by Confirm with true and the trimmed document, or by Cancel with false and null.
        /// </summary>
        public event Action<bool, Document?>? RequestClose;

        [ObservableProperty]
        private string searchQuery = string.Empty;

        [ObservableProperty]
        private Customer? selectedCustomer;

        [ObservableProperty]
        private Series? selectedSeries;

        [ObservableProperty]
        private Document? selectedDocument;

        [ObservableProperty]
        private DocumentLineModel? selectedDocumentLine;

        public ObservableCollection<Document> Documents { get; } = new();
        public ObservableCollection<Customer> Customers { get; } = new();
        public ObservableCollection<Series> Series { get; } = new();
        public ObservableCollection<DocumentLineModel> DocumentLines { get; } = new();

        public DocumentECSearchVM(
            ICustomerService customerService,
            IDocumentService documentService,
            IDocumentLineService documentLineService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            IMessageDialogService messageDialogService,
            ISeriesService seriesService,
            IUIThreadHelper uiThreadHelper,
            Guid seriesId,
            Guid customerId,
            Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            _customerService = customerService;
            _documentService = documentService;
            _documentLineService = documentLineService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _messageDialogService = messageDialogService;
            _seriesService = seriesService;
            _uiThreadHelper = uiThreadHelper;
            // Subscribed before any lines exist, so every line added later gets its IsSelected
            // watcher.
            DocumentLines.CollectionChanged += OnDocumentLinesChanged;
            _preSelectedIds = preSelectedIds ?? new();
            _seriesId = seriesId;
            _customerId = customerId;

            // Fire-and-forget, because the constructor cannot await; failures from the load are
            // routed to the error dialog by RunAndReportAsync.
            _ = RunAndReportAsync(LoadDataAsync());
        }

        private async Task RunAndReportAsync(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }

        /// <summary>
        /// Keeps PropertyChanged subscriptions in step with the items reported as added or removed,
        /// and re-queries ConfirmCommand because the line list affects CanConfirm.
        /// </summary>
        private void OnDocumentLinesChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (DocumentLineModel item in e.OldItems)
                    item.PropertyChanged -= OnDocumentLinePropertyChanged;
            }
            if (e.NewItems != null)
            {
                foreach (DocumentLineModel item in e.NewItems)
                    item.PropertyChanged += OnDocumentLinePropertyChanged;
            }
            ConfirmCommand.NotifyCanExecuteChanged();
        }

        private void OnDocumentLinePropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (sender == null) return;

            // Only selection changes matter to CanConfirm, so other property changes are ignored.
            if (e.PropertyName == nameof(DocumentLineModel.IsSelected))
                ConfirmCommand.NotifyCanExecuteChanged();
        }

        private async Task LoadDataAsync()
        {
            List<DocumentType> types = await _documentTypeService.GetAllAsync(
                includes: null,
                filter: null);

            // First throws if no type has code "EC"; the exception reaches the error dialog
            // through RunAndReportAsync.
            _ecDocumentType = types.First(t => t.Code == "EC");

            // The document list comes back empty here, because no customer or series is selected
            // yet.
            await RefreshDataAsync();

            // Customer must be set before series: setting SelectedSeries triggers
            // RefreshDocuments, which needs both selections, and no change handler for
            // SelectedCustomer is shown.
            SelectedCustomer = Customers.FirstOrDefault(s => s.Id == _customerId);
            SelectedSeries = Series.FirstOrDefault(s => s.Id == _seriesId);
        }

        private async Task RefreshDataAsync()
        {
            await RefreshCustomers();
            await RefreshSeries();
            await RefreshDocuments();
        }

        private async Task RefreshCustomers()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var items = await _customerService.GetAllAsync(
                    includes: null,
                    filter: null);

                // The selection is remembered by id, cleared, then restored to the matching
                // instance from the fresh list, or left null if no customer with that id came
                // back.
                Guid? selectedItemId = SelectedCustomer?.Id;

                SelectedCustomer = null;

                Customers.Clear();
                foreach (var item in items)
                    Customers.Add(item);

                if (selectedItemId != null)
                    SelectedCustomer = Customers.FirstOrDefault(s => s.Id == selectedItemId);

                await Task.CompletedTask;
            });
        }

        private async Task RefreshSeries()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var items = await _seriesService.GetAllAsync(
                    includes: null);

                Guid? selectedItemId = SelectedSeries?.Id;

                // When a series was selected, clearing and then restoring SelectedSeries each fire
                // OnSelectedSeriesChanged, so refreshing series also starts document reloads.
                SelectedSeries = null;

                Series.Clear();
                foreach (var item in items)
                    Series.Add(item);

                if (selectedItemId != null)
                    SelectedSeries = Series.FirstOrDefault(s => s.Id == selectedItemId);

                await Task.CompletedTask;
            });
        }

        private async Task RefreshDocuments()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Without both selections there is nothing to query, so the list is emptied and
                // the call ends.
                if (SelectedSeries == null || SelectedCustomer == null)
                {
                    Documents.Clear();
                    return;
                }

                string[] navigationPropertyPaths =
                [
                    $"{nameof(Document.DocumentLines)}", // Load DocumentLines
                    $"{nameof(Document.DocumentLines)}.{nameof(DocumentLine.Product)}" // Load DocumentLine Product
                ];
                // Id! relies on LoadDataAsync having already resolved the EC type.
                DocumentFilter filter = new DocumentFilter
                {
                    DocumentTypeId = _ecDocumentType.Id!.Value,
                    SeriesId = SelectedSeries.Id,
                    CustomerId = SelectedCustomer.Id
                };

                var items = await _documentService.GetAllAsync(
                    includes: navigationPropertyPaths,
                    filter: filter);

                // Filter documents, leaving only with any non preselected document line
                Documents.Clear();
                foreach (var item in items)
                {
                    if (item.DocumentLines != null && item.DocumentLines.Count > 0)
                    {
                        // A document stays if it has no entry in the map or fewer listed ids than
                        // lines. For example, 3 lines with 2 listed ids stays, while 3 lines with
                        // 3 listed ids is dropped. Only the counts are compared here.
                        if (!_preSelectedIds.TryGetValue(item.Id!.Value, out var lineIds) || lineIds.Count < item.DocumentLines.Count)
                            Documents.Add(item);
                    }
                }
            });
        }

        private async Task RefreshDocumentLines()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Cleared first, so switching to no document, or to one without loaded lines,
                // leaves an empty list.
                DocumentLines.Clear();

                if (SelectedDocument == null) 
                    return;

                if (SelectedDocument.DocumentLines == null)
                    return;

                // Documents missing from the map get an empty list, so all their lines are
                // offered.
                List<Guid> selectedLinesIds = _preSelectedIds.GetValueOrDefault(SelectedDocument.Id!.Value) ?? new();
                foreach (DocumentLine line in SelectedDocument.DocumentLines)
                {
                    if (!selectedLinesIds.Contains(line.Id!.Value))
                    {
                        DocumentLineModel item = new DocumentLineModel(line);
                        // Every offered line starts selected, so Confirm is available as soon as a
                        // document with at least one offered line is chosen.
                        item.IsSelected = true;
                        DocumentLines.Add(item);
                    }
                }

                await Task.CompletedTask;
            });
        }

        [RelayCommand]
        public async Task ToggleSelectAll()
        {
            // Deselects all only when every line is already selected; otherwise it selects all.
            // With no lines, All is true and nothing changes.
            bool selectAll = !DocumentLines.All(dl => dl.IsSelected);
            foreach (DocumentLineModel item in DocumentLines)
                item.IsSelected = selectAll;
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
            // These guards mirror CanConfirm, so a call made while it would be false does nothing.
            if (SelectedDocument == null)
                return;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return;

            List<Guid?> selectedLineIds = DocumentLines.Where(dlm => dlm.IsSelected).Select(dlm => dlm.Id).ToList();
            // Replaces the document's line list in place, so the caller receives the same Document
            // instance holding only the checked lines. For example, lines A, B, C with only B
            // checked comes back with just B. Lines hidden by the preselection map are dropped as
            // well, since they never appeared in DocumentLines.
            SelectedDocument.DocumentLines = SelectedDocument.DocumentLines.Where(dl => selectedLineIds.Contains(dl.Id)).ToList();

            RequestClose?.Invoke(true, SelectedDocument);
            await Task.CompletedTask;
        }

        /// <summary>
        /// Re-evaluated through NotifyCanExecuteChanged whenever lines are added or removed or a
        /// line's IsSelected changes.
        /// </summary>
        private bool CanConfirm()
        {
            if (SelectedDocument == null) 
                return false;

            if (!DocumentLines.Any(dl => dl.IsSelected))
                return false;

            return true;
        }

        partial void OnSelectedSeriesChanged(Series? oldValue, Series? newValue)
        {
            if (oldValue == newValue)
                return;

            // The task is discarded; errors from the reload go to the error dialog.
            _ = RunAndReportAsync(RefreshDocuments());
        }

        /// <summary>
        /// An async void hook cannot be awaited by the generated setter, so exceptions are caught
        /// and shown here instead of escaping.
        /// </summary>
        async partial void OnSelectedDocumentChanged(Document? value)
        {
            try
            {
                await RefreshDocumentLines();
            }
            catch (Exception ex)
            {
                _messageDialogService.Show(ex.Message, "", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
        }
    }
}
