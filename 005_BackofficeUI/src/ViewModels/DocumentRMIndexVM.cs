/*
 * Lists documents of type RMId one page at a time, with filters for series, document status and
 * search text, and opens detail windows to add or edit them. The constructor resolves its
 * services, defines the grid columns, registers change-event handlers and then starts loading
 * without awaiting it. Loaded data reaches the bound collections only inside RunOnUIThreadAsync.
 * Every change to the series, the status or the search text resets CurrentPage to 1 before the
 * page is reloaded. Background reloads go through RunAndReportAsync, so their errors appear in a
 * message box rather than being lost.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Reporting.Interfaces;
using Shared.Client.Services;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentRMIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        /// <summary>
        /// Services are resolved once, from ServiceLocator, in the constructor rather than
        /// injected.
        /// </summary>
        private readonly DocumentPrintingService _documentPrintingService;
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IReportFileService _reportFileService;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;

        public ObservableCollection<Series> Series { get; set; } = [];

        [ObservableProperty]
        public partial Guid? SelectedSeriesId { get; set; }

        public ObservableCollection<DocumentStatus> DocumentStatuses { get; set; } = [];

        [ObservableProperty]
        public partial Guid? SelectedDocumentStatusId { get; set; }

        /// <summary>
        /// Holds only the current page of results and is cleared and refilled by each
        /// RefreshItemsAsync call.
        /// </summary>
        public ObservableCollection<Document> Items { get; } = [];
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = string.Empty;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand))]
        [NotifyCanExecuteChangedFor(nameof(PrintLabelsCommand))]
        public partial Document? SelectedItem { get; set; }

        public DocumentRMIndexVM(Guid? documentStatusId = null)
        {
            _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeDocumentStatusMappingService = ServiceLocator.GetRequiredService<IDocumentTypeDocumentStatusMappingService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
            _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The badge column reads both its text and its color through DocumentStatus, so
            // RefreshItemsAsync must include DocumentStatus or that column has nothing to bind to.
            ColumnDefinitions =
            [
                new TextDataGridColumnModel
                {
                    Header = "Documento",
                    Width = "110",
                    Binding = nameof(Document.Barcode),
                },
                new TextDataGridColumnModel
                {
                    Header = "Data",
                    Width = "100",
                    Binding = nameof(Document.Date),
                    StringFormat = "dd/MM/yyyy",
                },
                new TextDataGridColumnModel
                {
                    Header = "Fornecedor",
                    Width = "*",
                    Binding = nameof(Document.SupplierName),
                },
                new TextDataGridColumnModel
                {
                    Header = "Armazém Destino",
                    Width = "*",
                    Binding = nameof(Document.DestinationLocationName),
                },
                new BadgeDataGridColumnModel
                {
                    Header = "Estado",
                    Width = "140",
                    Binding = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                    Foreground = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                },
            ];

            // A Series change reloads only the series list. Document statuses are loaded once, at
            // startup, and are not reloaded by any event.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Shared.Common.Entities.Series, Guid>>(evt =>
            {
                _ = RunAndReportAsync(RefreshSeriesAsync());
            });

            // Any Document change reloads the current page with the filters and search text in
            // effect at that moment.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
            {
                _ = RunAndReportAsync(RefreshItemsAsync());
            });

            // The generated setter runs OnSelectedDocumentStatusIdChanged only when the value
            // changes, so a non-null id starts its own page-1 reload alongside the one in
            // InitializeAsync.
            SelectedDocumentStatusId = documentStatusId;
            // The task is not awaited, so the constructor returns before any data is loaded. Every
            // exception is caught inside the method.
            InitializeAsync();
        }

        private async Task InitializeAsync()
        {
            try
            {
                // Statuses and series are loaded before the first page of items is fetched, and a
                // failure in either skips the item load.
                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                });
            }
        }

        /// <summary>
        /// Takes a task that is already running, so the work starts before this method is called.
        /// The method only observes the task's outcome and shows its error.
        /// </summary>
        private async Task RunAndReportAsync(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                await _uiThreadHelper.RunOnUIThreadAsync(async () =>
                {
                    System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                });
            }
        }

        private async Task RefreshDataAsync()
        {
            // Both lookups run at the same time. If either fails, WhenAll rethrows one of the
            // exceptions to the caller.
            await Task.WhenAll(
                RefreshDocumentStatusesAsync(),
                RefreshSeriesAsync());
        }

        protected async Task RefreshDocumentStatusesAsync()
        {
            string[] includes = [nameof(DocumentTypeDocumentStatusMapping.DocumentStatus)];

            // The DocumentStatus include fills in each mapping's status, which the filter below
            // needs in order to read the status Id.
            var documentTypeDocumentStatusMapping = await _documentTypeDocumentStatusMappingService.GetByDocumentTypeIdAsync(DocumentType.RMId, includes);

            var allowedDocumentStatusIds = new HashSet<Guid> {
                DocumentStatus.CanceledId,
                DocumentStatus.OpenId,
                DocumentStatus.FinishedId,
            };

            // Ordering comes before filtering, so the statuses appear in mapping SortOrder. Only
            // canceled, open and finished are kept, and mappings without a loaded status are
            // dropped. A status whose Id is null would throw at Value.
            var documentStatuses = documentTypeDocumentStatusMapping
                .OrderBy(dsm => dsm.SortOrder)
                .Where(dsm => dsm.DocumentStatus != null && allowedDocumentStatusIds.Contains(dsm.DocumentStatus.Id!.Value))
                .Select(dsm => dsm.DocumentStatus!)
                .ToList();

            // The collections are bound to WPF controls, so they are changed on the UI thread. The
            // list is built beforehand so that no query runs there.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                DocumentStatuses.Clear();
                foreach (var item in documentStatuses)
                {
                    DocumentStatuses.Add(item);
                }
            });
        }

        private async Task RefreshSeriesAsync()
        {
            var ret = await _seriesService.GetAllAsync();
            var series = ret;

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Series.Clear();
                foreach (var item in series)
                {
                    Series.Add(item);
                }
            });
        }

        private async Task RefreshItemsAsync()
        {
            string[] includes = [nameof(Document.DestinationLocation), nameof(Document.OriginLocation), nameof(Document.DocumentStatus)];

            // When no status is selected, DocumentStatusIds is null. Otherwise it is a one-element
            // list. SeriesId passes through as is, including null.
            var documentFilter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.RMId,
                DocumentStatusIds = SelectedDocumentStatusId.HasValue ? new List<Guid>(1) { SelectedDocumentStatusId.Value } : null,
                SeriesId = SelectedSeriesId,
            };

            var paginatedResults = await _documentService.GetPaginatedAsync(
                CurrentPage,
                PageSize,
                SearchQuery,
                documentFilter,
                null,
                includes);

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                // CurrentPage is taken from the result rather than kept from the request, so the
                // pager shows the page the service actually returned.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;
                foreach (var item in paginatedResults.Items)
                {
                    Items.Add(item);
                }
            });
        }

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // ShowDialog blocks until the window closes. Nothing is reloaded here, so the list
            // changes only through Document change events or Refresh.
            var detailWindow = new DocumentRMDetailWindow();
            detailWindow.Owner = Window;
            detailWindow.ShowDialog();

            await Task.CompletedTask;
        }

        protected static bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            // The guard repeats CanEdit because GridDoubleClick calls Edit directly, and a direct
            // call bypasses the command's CanExecute check.
            if (SelectedItem == null)
            {
                return;
            }

            // The detail window receives the document's Id, while the Add command's window gets no
            // argument.
            var detailWindow = new DocumentRMDetailWindow(SelectedItem.Id);
            detailWindow.Owner = Window;
            detailWindow.ShowDialog();

            await Task.CompletedTask;
        }

        protected bool CanEdit()
        {
            return SelectedItem != null;
        }

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            await Task.CompletedTask;
        }

        protected bool CanDelete()
        {
            return SelectedItem != null;
        }

        [RelayCommand(CanExecute = nameof(CanPrintDocument))]
        public async Task PrintDocument()
        {
            await Task.CompletedTask;
        }

        protected static bool CanPrintDocument() => false;

        [RelayCommand(CanExecute = nameof(CanPrintLabels))]
        public async Task PrintLabels()
        {
            if (SelectedItem == null)
            {
                return;
            }

            // The first report file returned for the type id "palletlabels" is used. First throws
            // if none is found, and that exception propagates out of the command.
            var selectedItems = await _reportFileService.GetByTypeIdAsync("palletlabels");
            // Id! throws if the selected document has no Id. The printer string and the final
            // argument 1 are passed as fixed values.
            await _documentPrintingService.PrintPalletLabels(SelectedItem.Id!.Value, "CITIZEN CT-S310II", selectedItems.First().Id, 1);
        }

        protected bool CanPrintLabels()
        {
            return SelectedItem != null;
        }

        [RelayCommand]
        public override async Task Refresh()
        {
            // Reloads only the items page and keeps the current page and filters. Series and
            // statuses are not reloaded.
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            // Double-clicking with no selection returns through the null guard in Edit.
            await Edit();
        }

        [RelayCommand]
        public async Task Search()
        {
            // The page is reset because a narrower query can return fewer pages. For example, on
            // page 5, a search that matches two pages of documents would otherwise request a page
            // past the end.
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Setting SearchQuery has no generated change hook here, so the reload below is the
            // only one.
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        /// <summary>
        /// The reload is started but not awaited, because partial change hooks are synchronous void
        /// methods. Errors go to a message box through RunAndReportAsync.
        /// </summary>
        partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
        {
            CurrentPage = 1;
            _ = RunAndReportAsync(RefreshItemsAsync());
        }

        /// <summary>
        /// The page is reset for the same reason as in Search. Selecting the same status again does
        /// not run this hook, because the value does not change.
        /// </summary>
        partial void OnSelectedDocumentStatusIdChanged(Guid? oldValue, Guid? newValue)
        {
            CurrentPage = 1;
            _ = RunAndReportAsync(RefreshItemsAsync());
        }
    }
}
