/*
 * Shows a paged grid of documents of type GR for one series or all of them, narrowed by free-text
 * search, with each row's locations and status loaded for display. The constructor builds the grid
 * columns, registers event-store handlers, and starts the first load. Every load runs in the order
 * RefreshDocumentTypesAsync, RefreshSeriesOptionsAsync, then RefreshDataAsync. The series
 * selection, search commands and event handlers all feed back into RefreshDataAsync. Add and Edit
 * open a modal detail window owned by the base class's Window.
 */
#region

using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Common;
using Backoffice.UI.Views;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

#endregion

namespace Backoffice.UI.ViewModels;

public partial class DocumentGRIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Assigned in RefreshDocumentTypesAsync; First throws if no document type has code "GR", which
    /// fails the whole load.
    /// </summary>
    private DocumentType _grDocumentType = null!;
    /// <summary>
    /// The first entry, with a null key and the label "Todas", is the no-series choice.
    /// </summary>
    [ObservableProperty] public partial List<KeyValuePair<Guid?, string>> SeriesOptions { get; set; } = [];
    [ObservableProperty] public partial Guid? SelectedSeriesId { get; set; }
    public ObservableCollection<Document> Items { get; } = [];
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }
    [ObservableProperty] public partial string SearchQuery { get; set; } = string.Empty;

    /// <summary>
    /// Each change re-evaluates whether the Edit and Delete commands can run.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    public partial Document? SelectedItem { get; set; }

    public DocumentGRIndexVM(IDocumentService documentService,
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

        // Binding values are property paths on Document; the badge column reads
        // DocumentStatus.Description for its text and DocumentStatus.Color for its background.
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
                Binding = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Description)}",
                Background = $"{nameof(Document.DocumentStatus)}.{nameof(DocumentStatus.Color)}",
                Foreground = "White"
            }
        ];

        // The handlers ignore the event payload: any Series change rebuilds the option list, and
        // any Document change reloads the current page.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());

        // A constructor cannot await, so the task is discarded and RunAndReportAsync handles its
        // errors.
        _ = RunAndReportAsync(LoadDataAsync());
    }

    /// <summary>
    /// Awaits the task and shows any exception as an error message box on the UI thread; the
    /// exception is not rethrown.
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
    /// The three steps run one after another, never in parallel.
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
            _grDocumentType = documentTypes.First(t => t.Code == "GR");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();
            // With series A and B this yields [(null,"Todas"), (idA,"A"), (idB,"B")].
            List<KeyValuePair<Guid?, string>> seriesOptions =
            [
                new(null, "Todas"),
                ..series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name))
            ];
            // Assigning a new list instead of mutating the old one makes the property raise its
            // change notification.
            SeriesOptions = seriesOptions;
        });
    }

    private async Task RefreshDataAsync()
    {
        // SelectedSeriesId is passed as is, so it is null when "Todas" is selected.
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.GRId,
            SeriesId = SelectedSeriesId
        };
        // Names of the related entities to load with each document, passed as includes.
        string[] relations =
        [
            nameof(Document.DestinationLocation),
            nameof(Document.OriginLocation),
            nameof(Document.DocumentStatus)
        ];

        // CurrentPage and PageSize come from the paginated base class; the query itself runs
        // before switching to the UI thread.
        var paginatedResults = await _documentService.GetPaginatedAsync(pageNumber: CurrentPage,
            pageSize: PageSize,
            search: SearchQuery,
            filter: filter,
            includes: relations);

        // Items is bound to the grid, so it is cleared and refilled on the UI thread. CurrentPage
        // is replaced with the page the service reports, which may differ from the one requested.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var i in paginatedResults.Items)
            {
                Items.Add(i);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // ShowDialog blocks until the window closes; the list then updates through the Document
        // change handler, not here.
        var detailWindow = new DocumentGRDetailWindow();
        detailWindow.Owner = Window;
        detailWindow.ShowDialog();

        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // GridDoubleClick calls Edit directly, which bypasses CanEdit, so the null check is needed
        // here.
        if (SelectedItem == null) return;

        var detailWindow = new DocumentGRDetailWindow(SelectedItem.Id);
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

    [RelayCommand]
    public override async Task Refresh()
    {
        // Reloads document types and series as well as the current page.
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
        // Returning to page 1 keeps a new search from asking for a page past the end of a smaller
        // result set.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clearing the text and resetting the page before reloading shows the unfiltered list from
        // its first page.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }

    /// <summary>
    /// Generated hook for SelectedSeriesId: it resets to page 1 and reloads only the documents,
    /// reporting errors like the initial load.
    /// </summary>
    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        CurrentPage = 1;
        _ = RunAndReportAsync(RefreshDataAsync());
    }
}
