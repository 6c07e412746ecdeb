/*
 * Shows GT documents page by page in a grid, filtered by series and a search text. The constructor
 * registers change handlers and starts LoadDataAsync, which looks up the GT document type,
 * rebuilds the series options and then loads the current page, in that order. Background loads go
 * through RunAndReportAsync, which shows any failure in a message box on the UI thread. The
 * selected item enables the edit, delete and label commands. Searching, clearing the search and
 * changing the series all reset to page 1 before reloading.
 */
using System.Collections.ObjectModel;
using System.Windows;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Backoffice.UI.Views;
using Shared.Client.Services;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.ValueObjects;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using Reporting.Interfaces;

namespace Backoffice.UI.ViewModels;

public partial class DocumentGTIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IReportFileService _reportFileService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;

    /// <summary>
    /// Assigned only by RefreshDocumentStatusAsync, so it stays unset until the first load has
    /// finished.
    /// </summary>
    private DocumentType _gtDocumentType = null!;

    /// <summary>
    /// The first entry is always a null key labelled "Todas", so choosing it makes SelectedSeriesId
    /// null.
    /// </summary>
    [ObservableProperty]
    private List<KeyValuePair<Guid?, string>> seriesOptions = [];

    [ObservableProperty]
    private Guid? selectedSeriesId;

    public ObservableCollection<Document> Items { get; }

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    private string searchQuery = string.Empty;

    /// <summary>
    /// Each change re-evaluates CanExecute for the edit, delete and label commands, so their
    /// buttons follow the selection.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    [NotifyCanExecuteChangedFor(nameof(PrintLabelsCommand))]
    private Document? selectedItem;

    public DocumentGTIndexVM(
        DocumentPrintingService documentPrintingService,
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        IReportFileService reportFileService,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper)
    {
        Items = [];

        _documentPrintingService = documentPrintingService;
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _reportFileService = reportFileService;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        // Binding and Background are property paths on Document; the status badge takes its colour
        // from DocumentStatus.Color.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel()
            {
                Header = "Documento",
                Width = "110",
                Binding = "Barcode"
            },
            new TextDataGridColumnModel()
            {
                Header = "Data",
                Width = "100",
                Binding = "Date",
                StringFormat = "dd/MM/yyyy"
            },
            new TextDataGridColumnModel()
            {
                Header = "Local Origem",
                Width = "*",
                Binding = "OriginLocationName"
            },
            new TextDataGridColumnModel()
            {
                Header = "Local Destino",
                Width = "*",
                Binding = "DestinationLocationName"
            },
            new BadgeDataGridColumnModel()
            {
                Header = "Estado",
                Width = "140",
                Binding = "DocumentStatus.Description",
                Background = "DocumentStatus.Color",
                Foreground = "White"
            }
        ];

        // Any Series change rebuilds the dropdown without awaiting; failures reach the user
        // through RunAndReportAsync.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt =>
        {
            _ = RunAndReportAsync(RefreshSeriesOptionsAsync());
        });

        // Any Document change reloads only the current page, not the document type or the series
        // list.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt =>
        {
            _ = RunAndReportAsync(RefreshDataAsync());
        });

        // A constructor cannot await, so the first load is started and discarded, and
        // RunAndReportAsync reports its errors.
        _ = RunAndReportAsync(LoadDataAsync());
    }

    /// <summary>
    /// Awaits a task that has already started and turns any exception into an error box; it never
    /// rethrows, so event handlers and callers keep running.
    /// </summary>
    private async Task RunAndReportAsync(Task task)
    {
        try
        {
            await task;
        }
        catch (Exception ex)
        {
            // MessageBox is shown through the UI thread helper because this catch may run on a
            // background thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                MessageBox.Show($"Erro ao carregar os dados: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
                await Task.CompletedTask;
            });
        }
    }

    /// <summary>
    /// The steps run one after another, and an exception stops the later ones, so a missing GT type
    /// also leaves the series and the grid unloaded.
    /// </summary>
    private async Task LoadDataAsync()
    {
        await RefreshDocumentStatusAsync();
        await RefreshSeriesOptionsAsync();
        await RefreshDataAsync();
    }

    private async Task RefreshDocumentStatusAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<DocumentType> documentTypes = await _documentTypeService.GetAllAsync();

            // First throws if no type has code "GT", which aborts the rest of LoadDataAsync.
            _gtDocumentType = documentTypes.First(t => t.Code == "GT");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            List<Series> series = await _seriesService.GetAllAsync();

            var options = new List<KeyValuePair<Guid?, string>>
            {
                new(null, "Todas")
            };

            options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

            SeriesOptions = options;
        });
    }

    private async Task RefreshDataAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.GTId,
            SeriesId = SelectedSeriesId
        };

        // These related entities are loaded with each document so the origin, destination and
        // status columns have values.
        string[] includes = ["DestinationLocation", "OriginLocation", "DocumentStatus"];

        // The fetch runs on the calling thread; only applying the results is marshalled to the UI
        // thread.
        PaginatedResult<Document> paginatedResults = await _documentService.GetPaginatedAsync(
            CurrentPage,
            PageSize,
            SearchQuery,
            filter,
            null,
            includes);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Clearing and refilling happen in one UI-thread call, because the bound
            // ObservableCollection must be changed from the UI thread.
            Items.Clear();

            // The page values come from the result, not the request, so the pager shows what the
            // service returned.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (Document item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var dialog = new DocumentGTDetailWindow
        {
            Owner = Window
        };

        // ShowDialog blocks until the window closes.
        dialog.ShowDialog();

        await Task.CompletedTask;
    }

    protected static bool CanAdd()
    {
        return true;
    }

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // GridDoubleClick calls Edit directly and skips CanExecute, so the null check is repeated
        // here.
        if (SelectedItem is null)
        {
            return;
        }

        var dialog = new DocumentGTDetailWindow(SelectedItem.Id)
        {
            Owner = Window
        };

        dialog.ShowDialog();

        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected bool CanDelete()
    {
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanPrintDocument))]
    public async Task PrintDocument()
    {
        await Task.CompletedTask;
    }

    protected static bool CanPrintDocument()
    {
        return false;
    }

    [RelayCommand(CanExecute = nameof(CanPrintLabels))]
    public async Task PrintLabels()
    {
        if (SelectedItem is null)
        {
            return;
        }

        // First throws if no "palletlabels" report file exists; the command does not catch that
        // error.
        List<ReportFile> reportFiles = await _reportFileService.GetByTypeIdAsync("palletlabels");

        // Id!.Value throws if the selected document has no Id.
        await _documentPrintingService.PrintPalletLabels(SelectedItem.Id!.Value, "CITIZEN CT-S310II", reportFiles.First().Id, 1);
    }

    protected bool CanPrintLabels()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        // Reloads the document type and series options as well as the current page.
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
        // Returning to page 1 keeps a new query from landing on a page beyond its results.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Clears the query before resetting the page so the reload fetches the unfiltered first
        // page.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }

    /// <summary>
    /// Called by the generated SelectedSeriesId setter on each change; only the new value in
    /// SelectedSeriesId is used.
    /// </summary>
    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        CurrentPage = 1;
        _ = RunAndReportAsync(RefreshDataAsync());
    }
}
