/*
 * Backs a paginated grid of documents of the MS document type, narrowed by an optional series and
 * a search text. The constructor defines the grid columns, subscribes to series and document
 * change events, and starts the first load without awaiting it. A full load runs in order: fetch
 * document types, rebuild the series dropdown, then query one page of documents. Refresh, Search
 * and ClearSearch rerun that full load, while a series change or a document change event reloads
 * only the page. Page results replace Items on the UI thread, and Add and Edit open the detail
 * window as a modal dialog.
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
using System.Collections.ObjectModel;

namespace Backoffice.UI.ViewModels;
public partial class DocumentMSIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Holds the document type whose Code is "MS", set during each full load by
    /// RefreshDocumentTypesAsync.
    /// </summary>
    private DocumentType? _msDocumentType = null;

    /// <summary>
    /// Key/label pairs for the series dropdown, with a null key as the first entry.
    /// </summary>
    [ObservableProperty]
    private List<KeyValuePair<Guid?, string>> _seriesOptions = [];

    /// <summary>
    /// Any change to the selection re-evaluates whether Edit and Delete can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private Document? _selectedItem;

    [ObservableProperty]
    private Guid? _selectedSeriesId = null;

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    public DocumentMSIndexVM(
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

        // Each Binding is a property path on Document; the badge column reads DocumentStatus,
        // which is why RefreshDataAsync asks for that related entity.
        ColumnDefinitions =
        [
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
                Header = "Armazém Origem",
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
        ];

        // Series changes rebuild only the dropdown, and document changes reload only the current
        // page with the current filter and search text.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());

        // A constructor cannot await, so the task is discarded; LoadInitialDataAsync catches its
        // own errors and shows them in a message box.
        _ = LoadInitialDataAsync();
    }

    private async Task LoadInitialDataAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                System.Windows.MessageBox.Show(ex.Message, "Erro ao carregar dados", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            });
        }
    }

    private async Task LoadDataAsync()
    {
        // The order matters because the series options should be in place before the page query
        // runs.
        await RefreshDocumentTypesAsync();
        await RefreshSeriesOptionsAsync();
        await RefreshDataAsync();
    }

    private async Task RefreshDocumentTypesAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();
            // First throws if no document type has Code "MS", and that exception fails the whole
            // load.
            _msDocumentType = documentTypes.First(t => t.Code == "MS");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();

            // The leading null entry ("Todas") sets SelectedSeriesId to null, and that null is
            // passed as the filter's SeriesId.
            SeriesOptions =
            [
                new KeyValuePair<Guid?, string>(null, "Todas"),
                .. series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name))
            ];
        });
    }

    private async Task RefreshDataAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.MSId,
            SeriesId = SelectedSeriesId
        };

        // The page number and page size come from the base class; the string list names the
        // related Document members the service is asked to load with each row.
        var result = await _documentService.GetPaginatedAsync(
            CurrentPage,
            PageSize,
            SearchQuery,
            filter,
            null,
            [nameof(Document.DestinationLocation), nameof(Document.OriginLocation), nameof(Document.DocumentStatus)]
        );

        // Items is bound to the grid, so clearing and refilling it happens on the UI thread.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            // The page shown is the one the service reports, which need not be the page that was
            // requested.
            CurrentPage = result.CurrentPage;
            TotalPages = result.TotalPages;

            foreach (var document in result.Items)
            {
                Items.Add(document);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var detailWindow = new Views.DocumentMSDetailWindow() { Owner = Window };
        detailWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected static bool CanAdd()
        => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        if (SelectedItem is null)
            return;

        // Passing the Id makes the window open the selected document rather than a new one.
        var detailWindow = new Views.DocumentMSDetailWindow(SelectedItem.Id) { Owner = Window };
        detailWindow.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
        => SelectedItem is not null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected bool CanDelete()
        => SelectedItem is not null;

    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Reuses Edit, so a double-click with nothing selected does nothing.
        await Edit();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Search()
    {
        // A new search can return fewer pages, so it restarts from page 1 before reloading.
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
    /// Called by the generated SelectedSeriesId setter; it resets to page 1 and reloads only the
    /// page, without the types or series.
    /// </summary>
    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        CurrentPage = 1;
        _ = RefreshDataWithErrorAsync();
    }

    /// <summary>
    /// Surfaces errors the same way LoadInitialDataAsync does, because its caller discards the
    /// task.
    /// </summary>
    private async Task RefreshDataWithErrorAsync()
    {
        try
        {
            await RefreshDataAsync();
        }
        catch (Exception ex)
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                System.Windows.MessageBox.Show(ex.Message, "Erro ao carregar dados", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            });
        }
    }

    public ObservableCollection<Document> Items { get; } = [];

    /// <summary>
    /// Assigned once in the constructor.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
}
