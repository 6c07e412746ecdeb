/*
 * Shows a paginated WPF list of RF documents. The constructor defines the grid columns and
 * subscribes to Series and Document change events. It then starts LoadDataAsync, which loads
 * document types, then series options, then the current page of documents. Page number, search
 * text and selected series feed each query, and the results are copied into Items on the UI
 * thread. Commands open the detail window for a new or the selected document, and Search,
 * ClearSearch and a series change reset to page 1 before reloading. Load errors from the
 * constructor and from series changes appear as a message box.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Backoffice.UI.ViewModels
{
    /// <summary>
    /// ViewModel principal para o Índice de Documentos Modelo RF
    /// </summary>
    public partial class DocumentRFIndexVM : BaseEntityPaginatedIndexVM<Document>
    {
        #region Private Fields
        
        private readonly IDocumentService _documentService;
        private readonly IDocumentTypeService _documentTypeService;
        private readonly IEntityEventStore _entityEventStore;
        private readonly ISeriesService _seriesService;
        private readonly IUIThreadHelper _uiThreadHelper;
        
        /// <summary>
        /// Set by RefreshDocumentTypesAsync to the first document type whose Code is RF.
        /// </summary>
        private DocumentType? _rfDocumentType;
        
        #endregion
                
        #region Public Properties
        
        /// <summary>
        /// Combo box options keyed by series Id, rebuilt by RefreshSeriesOptionsAsync with a
        /// null-keyed Todas entry first.
        /// </summary>
        [ObservableProperty]
        private List<KeyValuePair<Guid?, string>> _seriesOptions = new();
        
        /// <summary>
        /// Changing this runs OnSelectedSeriesIdChanged, which goes back to page 1 and requeries
        /// the documents.
        /// </summary>
        [ObservableProperty]
        private Guid? _selectedSeriesId;
        
        /// <summary>
        /// Holds only the rows of the current page, and RefreshDataAsync replaces them all on the
        /// UI thread.
        /// </summary>
        public ObservableCollection<Document> Items { get; }

        public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

        [ObservableProperty]
        private string _searchQuery = string.Empty;
        
        /// <summary>
        /// Each change re-evaluates CanEdit and CanDelete, so the Edit and Delete buttons follow
        /// the grid selection.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(EditCommand))]
        [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
        private Document? _selectedItem;

        #endregion

        #region Constructor
        
        public DocumentRFIndexVM(
            IDocumentService documentService,
            IDocumentTypeService documentTypeService,
            IEntityEventStore entityEventStore,
            ISeriesService seriesService,
            IUIThreadHelper uiThreadHelper)
        {
            Items = new ObservableCollection<Document>();
            
            _documentService = documentService;
            _documentTypeService = documentTypeService;            
            _entityEventStore = entityEventStore;
            _seriesService = seriesService;            
            _uiThreadHelper = uiThreadHelper;

            // Binding, Background and StringFormat are property paths and formats on Document, so
            // the Estado badge draws its text and colour from the included DocumentStatus.
            ColumnDefinitions = new ObservableCollection<DataGridColumnModel>
            {
                new TextDataGridColumnModel
                {
                    Header = "Documento",
                    Width = "110",
                    Binding = "Barcode"
                },
                new TextDataGridColumnModel
                {
                    Header = "Data",
                    Width = "100",
                    Binding = "Date",
                    StringFormat = "dd/MM/yyyy"
                },
                new TextDataGridColumnModel
                {
                    Header = "Fornecedor",
                    Width = "*",
                    Binding = "SupplierName"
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

            // Any Series change rebuilds the combo options, and any Document change reloads the
            // current page without resetting it.
            _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
            _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());
            
            // A constructor cannot await, so loading starts here without being awaited, and any
            // exception is shown as a message box.
            RunAndReportAsync(LoadDataAsync());
        }
        
        #endregion
        #region Data Loading Methods
        
        /// <summary>
        /// Carrega todos os dados iniciais da view
        /// </summary>
        private async Task LoadDataAsync()
        {
            // Each step waits for the previous one, so a failure stops the steps after it.
            await RefreshDocumentTypesAsync();
            await RefreshSeriesOptionsAsync();
            await RefreshDataAsync();
        }
        
        /// <summary>
        /// Atualiza a lista de tipos de documento e identifica o ID do Documento RF
        /// </summary>
        private async Task RefreshDocumentTypesAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var documentTypes = await _documentTypeService.GetAllAsync();
                // First throws InvalidOperationException when no type has code RF, which aborts
                // LoadDataAsync before series and documents load.
                _rfDocumentType = documentTypes.First(t => t.Code == "RF");
            });            
        }
        
        /// <summary>
        /// Atualiza as opções de séries (ComboBox)
        /// </summary>
        private async Task RefreshSeriesOptionsAsync()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var data = await _seriesService.GetAllAsync();
                // For example, two series A and B give [null: Todas, A.Id: A, B.Id: B], and
                // choosing Todas sets SelectedSeriesId to null.
                var options = new List<KeyValuePair<Guid?, string>> { new(null, "Todas") };
                options.AddRange(data.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
                // Assigning a new list rather than changing the old one raises PropertyChanged, so
                // the combo box rebinds.
                SeriesOptions = options;
            });            
        }

        /// <summary>
        /// Atualiza o indice de documentos de representação fiscal de acordo com os critérios de pesquisa
        /// </summary>
        private async Task RefreshDataAsync()
        {
            // Built from the state at call time, and a null SelectedSeriesId leaves SeriesId null.
            var filter = new DocumentFilter
            {
                DocumentTypeId = DocumentType.RFId,
                SeriesId = SelectedSeriesId
            };
            // Related entities loaded with each document, and DocumentStatus feeds the Estado
            // badge.
            var includes = new string[] 
            { 
                "DocumentStatus",
                "DestinationLocation",
                "OriginLocation"
            };

            // Reads CurrentPage, PageSize and SearchQuery as they stand now, so callers must set
            // CurrentPage first, as Search and ClearSearch do.
            PaginatedResult<Document> paginatedResults = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, null, includes);


            // An ObservableCollection bound to a WPF grid must be changed on the UI thread, so
            // rows and paging are applied there.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                Items.Clear();
                
                // Paging takes the values the service returned rather than the ones requested.
                CurrentPage = paginatedResults.CurrentPage;
                TotalPages = paginatedResults.TotalPages;

                foreach (var documentRF in paginatedResults.Items)
                {                                        
                    Items.Add(documentRF);
                }
            });                                    
        }

        #endregion

        #region Commands

        [RelayCommand(CanExecute = nameof(CanAdd))]
        public async Task Add()
        {
            // A null Id opens the detail window for a new document.
            var window = new Views.DocumentRFDetailWindow(null);
            window.Owner = Window;
            // ShowDialog is modal and returns when the window closes, and this method does not
            // reload the list itself.
            window.ShowDialog();
            
            await Task.CompletedTask;
        }

        protected static bool CanAdd()
        {
            return true;
        }

        [RelayCommand(CanExecute = nameof(CanEdit))]
        public async Task Edit()
        {
            // This guard matters for GridDoubleClick, which calls Edit directly and bypasses
            // CanEdit.
            if (SelectedItem == null)
                return;

            var window = new Views.DocumentRFDetailWindow(SelectedItem.Id);
            window.Owner = Window;
            window.ShowDialog();
            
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

        [RelayCommand]
        public override async Task Refresh()
        {
            // Also reloads document types and series options, and keeps the current page and
            // search text.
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
            // Going back to page 1 keeps a new search from asking for a page past its results; for
            // example, from page 4, a term matching one page of documents loads page 1.
            CurrentPage = 1;
            await LoadDataAsync();
        }

        [RelayCommand]
        public async Task ClearSearch()
        {
            // Clears the search text first, so the reload queries without a term from page 1.
            SearchQuery = string.Empty;
            CurrentPage = 1;
            await LoadDataAsync();
        }

        #endregion
        
        /// <summary>
        /// Método chamado quando SelectedSeriesId muda
        /// </summary>
        partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
        {
            // Resets the page before requerying, and only the documents reload while series
            // options and types stay as they are.
            CurrentPage = 1;
            RunAndReportAsync(RefreshDataAsync());
        }

        /// <summary>
        /// Aguarda a tarefa e apresenta qualquer erro ao utilizador
        /// </summary>
        private async void RunAndReportAsync(Task task)
        {
            // Being async void lets the constructor and the partial method call it without
            // awaiting, and the catch keeps an exception from escaping to the dispatcher.
            try
            {
                await task;
            }
            catch (Exception ex)
            {
                // Only ex.Message is shown, so inner exceptions and the stack trace are not.
                System.Windows.MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }
    }
}
