/*
 * Shows documents of the CE type in a paged grid, filtered by an optional series and a free-text
 * search, and opens a detail window to add or edit one. The constructor builds the grid columns
 * and subscribes to change events for series and documents so that the series choices and the
 * current page reload on their own. It then starts a load that fetches document types and series
 * in parallel before the first page. Each page load sends the current page, page size, search text
 * and series filter to the document service, then replaces Items on the UI thread. Errors from
 * these loads are caught and shown in an error dialog instead of being thrown.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentCEIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        #region Fields
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IMessageDialogService _messageDialogService;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;
        /// <summary>
        /// Holds the document type whose Code is "CE", found when the document types are loaded.
        /// </summary>
        private DocumentType? _ceDocumentType;
        #endregion

        #region Properties
        /// <summary>
        /// The first entry has a null key labelled "Todas", meaning no series filter; the rest are
        /// id/name pairs. The whole list is replaced on each refresh, so the property-changed
        /// notification fires.
        /// </summary>
        [ObservableProperty]
        public partial List<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = [];

        /// <summary>
        /// Null stands for the "Todas" choice; any change goes back to page 1 and reloads through
        /// OnSelectedSeriesIdChanged.
        /// </summary>
        [ObservableProperty]
        public partial Guid? SelectedSeriesId { get; set; }

        public ObservableCollection<DocumentModel> Items { get; } = [];
        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = string.Empty;

        /// <summary>
        /// Each change re-evaluates whether EditCommand and DeleteCommand can run.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        public partial DocumentModel? SelectedItem { get; set; }
        #endregion

        #region Constructors
        public DocumentCEIndexVM(
            IDocumentService documentService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            IMessageDialogService messageDialogService,
            ISeriesService seriesService)
        {
            _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _seriesService = seriesService;
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // Binding values are property paths on DocumentModel. The dotted paths read
            // DeliveryCustomerAddress and DocumentStatus, which RefreshItemsAsync asks the service
            // to include. The badge column takes its background from the status colour.
            ColumnDefinitions =
            [
                new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
                new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" },
                new TextDataGridColumnModel { Header = "Cliente", Width = "*", Binding = "CustomerName" },
                new TextDataGridColumnModel { Header = "Morada Entrega", Width = "*", Binding = "DeliveryCustomerAddress.Name" },
                new TextDataGridColumnModel { Header = "Data Entrega", Width = "100", Binding = "PromisedDeliveryDate", StringFormat = "dd/MM/yyyy" },
                new BadgeDataGridColumnModel { Header = "Estado", Width = "120",  Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground="White" },
            ];

            // The handler discards the task, but RunAndReportAsync catches any failure and shows
            // it in a dialog, so it is not lost.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>((evt) =>
            {
                _ = RunAndReportAsync(RefreshSeriesOptionsAsync());
            });

            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>((evt) =>
            {
                _ = RunAndReportAsync(RefreshItemsAsync());
            });

            // A constructor cannot await, so the load runs in the background; InitializeAsync
            // catches its own exceptions.
            _ = InitializeAsync();
        }
        #endregion

        #region Tasks
        private async Task InitializeAsync()
        {
            try
            {
                // The first page loads only after types and series succeed. If either fails, for
                // example when no type has Code "CE", the error is shown and the grid stays empty.
                await RefreshDataAsync();
                await RefreshItemsAsync();
            }
            catch (Exception ex)
            {
                _messageDialogService.ShowError("Erro: " + ex.Message, "Erro");
            }
        }

        /// <summary>
        /// Awaits a task that has already started and shows any exception on the UI thread. It
        /// never rethrows, so callers can discard the returned task.
        /// </summary>
        private async Task RunAndReportAsync(Task task)
        {
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                await _uiThreadHelper.RunOnUIThreadAsync(() => _messageDialogService.ShowError("Erro: " + ex.Message, "Erro"));
            }
        }

        private async Task RefreshDataAsync()
        {
            Task[] taskArray = [
                RefreshDocumentTypesAsync(),
                RefreshSeriesOptionsAsync()
            ];

            // Both fetches run at once; the awaited task faults if either of them fails.
            await Task.WhenAll(taskArray);
        }

        private async Task RefreshDocumentTypesAsync()
        {
            List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // First throws InvalidOperationException when no type has Code "CE".
                _ceDocumentType = documentTypes.First(t => t.Code == "CE");
            });
        }

        private async Task RefreshSeriesOptionsAsync()
        {
            List<Series> series = await _seriesService.GetAllAsync();

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                List<KeyValuePair<Guid?, string>> options = [new KeyValuePair<Guid?, string>(null, "Todas")];
                options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

                SeriesOptions = options;
            });
        }

        private async Task RefreshItemsAsync()
        {
            // SelectedSeriesId is passed unchanged, so the "Todas" choice sends a null series.
            DocumentFilter filter = new()
            {
                DocumentTypeId = DocumentType.CEId,
                SeriesId = SelectedSeriesId
            };

            // These navigation properties are loaded with each document so that the grid's dotted
            // column bindings have data to show.
            string[] includes = [
                nameof(Document.DeliveryCustomerAddress),
                nameof(Document.DocumentStatus),
                nameof(Document.DestinationLocation),
                nameof(Document.OriginLocation)
            ];

            PaginatedResult<Document> paginatedResults = await _documentService.GetPaginatedAsync(
                    CurrentPage, PageSize, SearchQuery, filter, includes: includes
            );

            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The old rows are cleared on the UI thread, in the same step as the new page is
                // added, because Items is bound to the grid.
                Items.Clear();

                // The page numbers come from the service result, not from the values that were
                // requested.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (Document itemEntity in paginatedResults.Items)
                {
                    DocumentModel model = new(itemEntity);

                    Items.Add(model);
                }
            });
        }

        #region Commands

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            System.Windows.Window window = new Backoffice.UI.Views.DocumentCEDetailWindow()
            {
                Owner = Window
            };
            // ShowDialog blocks until the window closes. This command does not reload; the list
            // updates when a document change event arrives.
            window.ShowDialog();
            await Task.CompletedTask;
        }

        protected static bool CanAdd() => true;

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            // Guards the path from GridDoubleClick, which calls Edit directly and skips the
            // CanEdit check.
            if (SelectedItem == null) return;

            System.Windows.Window window = new Backoffice.UI.Views.DocumentCEDetailWindow(SelectedItem.Id)
            {
                Owner = Window
            };
            window.ShowDialog();
            await Task.CompletedTask;
        }

        protected bool CanEdit() => SelectedItem != null;

        [RelayCommand(CanExecute = nameof(CanDelete))]
        public async Task Delete()
        {
            await Task.CompletedTask;
        }

        protected static bool CanDelete() => false;

        [RelayCommand]
        public async override Task Refresh()
        {
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Edit();
        }

        [RelayCommand]
        public async Task Search()
        {
            // A new search starts at page 1, since the old page may not exist in the new result.
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clearing the text and resetting the page before the reload makes it return the
            // unfiltered first page.
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await RefreshItemsAsync();
        }

        /// <summary>
        /// Runs from the generated setter of SelectedSeriesId. The reload is not awaited, so
        /// failures go through RunAndReportAsync.
        /// </summary>
        partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
        {
            CurrentPage = 1;
            _ = RunAndReportAsync(RefreshItemsAsync());
        }

        #endregion
        #endregion
    }
}
