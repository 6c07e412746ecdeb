/*
 * Lists documents page by page for one fixed document type, filtered by an optional series and a
 * search text, and keeps the list current when series or documents change elsewhere. The
 * constructor defines the grid columns, subscribes to entity-change events and starts the first
 * load in the background. LoadDataAsync runs in order: document types, then the series dropdown,
 * then the current page of documents. Fire-and-forget calls go through RunAndReportAsync, which
 * shows any failure in an error message box. Search, clear-search and series changes reset
 * CurrentPage to 1 before reloading.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentDFIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;

        private readonly ISeriesService _seriesService;

        private readonly IUIThreadHelper _uiThreadHelper;
        private DocumentType? _dfDocumentType;
        /// <summary>
        /// The null key labelled "Todas" always comes first, followed by one entry per series. The
        /// list is replaced as a whole rather than changed in place, so the generated setter raises
        /// a change notification.
        /// </summary>
        [ObservableProperty]
        public partial List<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = new();

        /// <summary>
        /// Null means no series filter, because the value is passed unchanged as
        /// DocumentFilter.SeriesId. Every change runs OnSelectedSeriesIdChanged.
        /// </summary>
        [ObservableProperty]
        public partial Guid? SelectedSeriesId { get; set; }
        /// <summary>
        /// Holds only the current page; RefreshDataAsync clears and refills it on the UI thread.
        /// </summary>
        public ObservableCollection<Document> Items { get; } = new();
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = string.Empty;

        /// <summary>
        /// Each change makes EditCommand and DeleteCommand re-check whether they can run, so their
        /// buttons follow the selection.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        public partial Document? SelectedItem { get; set; }

        public DocumentDFIndexVM(
            IDocumentService documentService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            ISeriesService seriesService,
            IUIThreadHelper uiThreadHelper)
        {
            _documentService = documentService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _seriesService = seriesService;
            _uiThreadHelper = uiThreadHelper;

            // Bindings are property paths on Document. The badge column reads
            // DocumentStatus.Description and DocumentStatus.Color, and RefreshDataAsync asks for
            // DocumentStatus among its includes.
            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel
                {
                    Header = "Documento",
                    Width = "110",
                    Binding = nameof(Document.Barcode)
                },
                new TextDataGridColumnModel
                {
                    Header = "Data",
                    Width = "100",
                    Binding = nameof(Document.Date),
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel
                {
                    Header = "Data Postura",
                    Width = "100",
                    Binding = nameof(Document.LayDate),
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel
                {
                    Header = "Pavilhao Origem",
                    Width = "*",
                    Binding = nameof(Document.OriginLocationName)
                },
                new TextDataGridColumnModel
                {
                    Header = "Armazém Destino",
                    Width = "*",
                    Binding = nameof(Document.DestinationLocationName)
                },
                new BadgeDataGridColumnModel
                {
                    Header = "Estado",
                    Width = "140",
                    Binding = "DocumentStatus.Description",
                    Background = "DocumentStatus.Color",
                    Foreground = "White"
                }
            };
            // The handlers ignore the event contents: any Series change rebuilds the dropdown, and
            // any Document change reloads the current page. Their tasks are discarded, so errors
            // surface only through RunAndReportAsync.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => { _ = RunAndReportAsync(RefreshSeriesOptionsAsync()); });
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => { _ = RunAndReportAsync(RefreshDataAsync()); });

            // A constructor cannot await, so the first load runs in the background with its errors
            // reported.
            _ = RunAndReportAsync(LoadDataAsync());
        }

        /// <summary>
        /// Awaits a task that the caller has already started. Any exception is caught and its
        /// message shown on the UI thread, and it is not rethrown, so nothing escapes the discarded
        /// task.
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

        /// <summary>
        /// The order matters because a failure stops the later steps. For example, if no type has
        /// code "DF", First throws, and neither the series options nor the documents are loaded.
        /// </summary>
        private async Task LoadDataAsync()
        {
            await RefreshDocumentTypesAsync();
            await RefreshSeriesOptionsAsync();
            await RefreshDataAsync();
        }

        private async Task RefreshDocumentTypesAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var documentTypes = await _documentTypeService.GetAllAsync();
                // First throws InvalidOperationException when no type matches, and
                // RunAndReportAsync then reports it.
                _dfDocumentType = documentTypes.First(t => t.Code == "DF");
            });
        }

        private async Task RefreshSeriesOptionsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var series = await _seriesService.GetAllAsync();

                var newSerieOptions =
                    new List<KeyValuePair<Guid?, string>> { new(null, "Todas") };

                newSerieOptions.AddRange(series.Select(pt =>
                    new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

                SeriesOptions = newSerieOptions;
            });
        }

        /// <summary>
        /// The page is fetched off the UI thread and only applied on it. CurrentPage and TotalPages
        /// are then overwritten with the values the service returns.
        /// </summary>
        private async Task RefreshDataAsync()
        {
            var paginatedResult = await _documentService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery,
                new DocumentFilter { DocumentTypeId = DocumentType.DFId, SeriesId = SelectedSeriesId },
                includes: [nameof(Document.DestinationLocation), nameof(Document.OriginLocation), nameof(Document.DocumentStatus)]
            );
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Clearing first leaves only the new page in Items, with no rows kept from the
                // previous page.
                Items.Clear();
                CurrentPage = paginatedResult.CurrentPage;
                TotalPages = paginatedResult.TotalPages;
                foreach (var item in paginatedResult.Items) Items.Add(item);
            });
        }

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // ShowDialog blocks until the window closes, and the window is owned by Window. The
            // awaited completed task only satisfies the async signature.
            var window = new DocumentGRDetailWindow()
            {
                Owner = Window
            };
            window.ShowDialog();
            await Task.CompletedTask;
        }

        protected static bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            // Needed because GridDoubleClick calls Edit directly, which bypasses CanEdit.
            if (SelectedItem is null) return;
            var window = new DocumentGRDetailWindow(SelectedItem.Id)
            {
                Owner = Window
            };
            window.ShowDialog();
            await Task.CompletedTask;
        }

        protected bool CanEdit() => SelectedItem is not null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            await Task.CompletedTask;
        }

        protected bool CanDelete() => SelectedItem is not null;

        [RelayCommand]
        public override async Task Refresh()
        {
            // Reloads document types and series options as well as the documents, and keeps the
            // current page number.
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // With no row selected, Edit simply returns.
            await Edit();
        }

        [RelayCommand]
        public async Task Search()
        {
            // Results for a new query can have fewer pages, so the list restarts at page 1.
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await LoadDataAsync();
        }

        /// <summary>
        /// A new series filter goes back to page 1 and reloads only the documents; the dropdown
        /// itself is left as it is.
        /// </summary>
        partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
        {
            CurrentPage = 1;
            _ = RunAndReportAsync(RefreshDataAsync());
        }
    }
}
