/*
 * Lists production-order documents a page at a time in a grid, with search, refresh and
 * detail-window commands. The constructor defines the grid columns, subscribes to change events
 * for documents and production runs, and starts the first load. Loading resolves the document type
 * coded "OP" and then refreshes. Refreshing asks the document service for the current page of
 * matching documents and copies the returned items and paging figures into the bound collection on
 * the UI thread. Every background load goes through one error wrapper that reports failures in a
 * message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Views;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Events;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Wpf.Common;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace Backoffice.UI.ViewModels
{
    public partial class DocumentOPIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly IUIThreadHelper _uiThreadHelper;

        /// <summary>
        /// Holds only the page currently shown and is rebuilt on each refresh.
        /// </summary>
        public ObservableCollection<Document> Items { get; } = new ObservableCollection<Document>();

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        private DocumentType _documentType;

        [ObservableProperty]
        public partial string SearchQuery { get; set; } = string.Empty;

        [ObservableProperty]
        public partial Document? SelectedItem { get; set; }

        public DocumentOPIndexVM(
            IDocumentService documentService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            IUIThreadHelper uiThreadHelper)
        {
            _documentService = documentService;
            _documentTypeService = documentTypeService;
            _entityEventStore = entityEventStore;
            _uiThreadHelper = uiThreadHelper;

            // Each Binding is a property path on Document; the nested paths need the related
            // entities that RefreshDataAsync requests through its includes list.
            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
                new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" },
                new TextDataGridColumnModel { Header = "Data Produção", Width = "100", Binding = "ProductionDate", StringFormat = "dd/MM/yyyy" },
                new TextDataGridColumnModel { Header = "Produto", Width = "2*", Binding = "Product.Name" },
                new TextDataGridColumnModel { Header = "Ficha Técnica", Width = "*", Binding = "BOM.Name" },
                new TextDataGridColumnModel { Header = "Embalagem", Width = "*", Binding = "ProductPackaging.Name" },
                new TextDataGridColumnModel { Header = "Planeada", Width = "80", Binding = "QuantityPlanned", StringFormat = "N0" },
                new TextDataGridColumnModel { Header = "Produzida", Width = "80", Binding = "QuantityProduced", StringFormat = "N0" },
                new BadgeDataGridColumnModel { Header = "Estado", Width = "140", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color" , Foreground = "White"},
            };

            // A change to any document or production run reloads the current page, keeping the
            // current search text and page number.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
            {
                RunAndReport(RefreshDataAsync);
            });

            _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt =>
            {
                RunAndReport(RefreshDataAsync);
            });

            RunAndReport(LoadDataAsync);
        }

        /// <summary>
        /// Declared async void so constructors and event handlers can start a load without awaiting
        /// it; the catch keeps an exception from escaping the handler and turns it into an error
        /// message.
        /// </summary>
        private async void RunAndReport(Func<Task> action)
        {
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                // Goes through the UI-thread helper so the message box opens on the UI thread
                // whichever thread the failed await resumed on.
                _uiThreadHelper.RunOnUIThread(() =>
                    MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error));
            }
        }

        private async Task LoadDataAsync()
        {
            var types = await _documentTypeService.GetAllAsync();
            // First throws if no type has the code "OP", and RunAndReport then reports that error.
            _documentType = types.First(t => t.Code == "OP");
            await RefreshDataAsync();
        }

        private async Task RefreshDataAsync()
        {

            var filter = new DocumentFilter()
            {
                DocumentTypeId = DocumentType.OPId,
            };

            // Adding a column whose binding reaches a new related entity needs that entity added
            // here too, or the cell stays empty.
            var includes = new[] { "BOM", "DestinationLocation", "DocumentStatus", "OriginLocation", "Product","ProductPackaging" };
            var results = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter,includes:includes);

            // Items is bound to the grid, so it is cleared and refilled on the UI thread; the page
            // number from the result replaces CurrentPage.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                CurrentPage = results.CurrentPage;
                TotalPages = results.TotalPages;
                foreach (var item in results.Items)
                {
                    Items.Add(item);
                }
            });
        }

        [RelayCommand]
        public async Task Add()
        {
            var win = new DocumentOPDetailWindow();
            win.Owner = Window;
            win.ShowDialog();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Edit()
        {
            // No row selected means there is nothing to open, so the command does nothing.
            if (SelectedItem == null) return;

            // Passing the Id opens the detail window for an existing document, while Add opens it
            // with no Id.
            var win = new DocumentOPDetailWindow(SelectedItem.Id);
            win.Owner = Window;
            win.ShowDialog();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public override async Task Refresh()
        {
            // Reloads the document types as well as the rows and stays on the current page.
            await LoadDataAsync();
        }



        [RelayCommand]
        public async Task GridDoubleClick()
        {
            await Edit();
            await Task.CompletedTask;
        }

        [RelayCommand]
        public async Task Search()
        {
            // Resets to the first page, because keeping page 4 for a narrower query that has only
            // 2 pages would request a page beyond the results.
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clearing the text widens the query back to every production-order document, starting
            // again from page 1.
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public static async Task Delete()
        {
            await Task.CompletedTask;
        }

    }
}
