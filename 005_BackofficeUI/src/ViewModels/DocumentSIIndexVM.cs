/*
 * Shows a paged grid of documents of the SI type, filtered by the chosen series and the search
 * text, and opens, edits or prints the selected one. The constructor defines the grid columns,
 * subscribes to change events for series and documents, and starts the first load without awaiting
 * it. A full load runs three steps in turn: document types, then series options, then the current
 * page of documents. Each step does its work through the UI thread helper. Failures in background
 * loads are shown in an error message box. Changing the series, searching or clearing the search
 * goes back to page 1 before reloading.
 */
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
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Backoffice.UI.ViewModels;

public partial class DocumentSIIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IReportFileService _reportFileService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Set on each full load to the document type whose Code is "SI".
    /// </summary>
    private DocumentType? _siDocumentType;

    /// <summary>
    /// The first entry always has a null key labelled "Todas", meaning no series filter; the list
    /// is rebuilt whenever a series changes.
    /// </summary>
    [ObservableProperty] private List<KeyValuePair<Guid?, string>> seriesOptions = [];
    [ObservableProperty] private Guid? selectedSeriesId;
    [ObservableProperty] private string searchQuery = string.Empty;
    /// <summary>
    /// Every change of selection re-evaluates CanExecute for these four commands, so their buttons
    /// enable or disable at once.
    /// </summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(EditCommand)), NotifyCanExecuteChangedFor(nameof(DeleteCommand)), NotifyCanExecuteChangedFor(nameof(PrintDocumentCommand)), NotifyCanExecuteChangedFor(nameof(PrintLabelsCommand))]
    private Document? selectedItem;

    public ObservableCollection<Document> Items { get; }
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    public DocumentSIIndexVM(
        DocumentPrintingService documentPrintingService,
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        IReportFileService reportFileService,
        ISeriesService seriesService,
        IUIThreadHelper uiThreadHelper)
    {
        _documentPrintingService = documentPrintingService;
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _reportFileService = reportFileService;
        _seriesService = seriesService;
        _uiThreadHelper = uiThreadHelper;

        Items = [];
        // Binding and Background are property paths on each Document row; the badge column takes
        // both its text and its colour from DocumentStatus.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" },
            new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" },
            new TextDataGridColumnModel { Header = "Fornecedor", Width = "*", Binding = "SupplierName" },
            new TextDataGridColumnModel { Header = "Armazém Destino", Width = "*", Binding = "DestinationLocationName" },
            new BadgeDataGridColumnModel { Header = "Estado", Width = "140", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground = "White" },
        ];

        // Any series change rebuilds only the dropdown options, while any document change reloads
        // the current page with the current filter and search text.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(evt => RefreshSeriesOptionsAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());

        // The constructor cannot await, so the load runs in the background and RunAndReportAsync
        // makes sure a failure is shown instead of being lost.
        _ = RunAndReportAsync(LoadDataAsync());
    }

    /// <summary>
    /// Receives a task that has already started and only observes it; any exception is shown in a
    /// message box on the UI thread.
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
    /// The steps run one after another, so if one throws, the later steps do not run and only the
    /// first error is reported.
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
            // First throws if no type has code "SI", which stops the rest of LoadDataAsync.
            _siDocumentType = documentTypes.First(t => t.Code == "SI");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();

            var seriesOptions = new List<KeyValuePair<Guid?, string>> { new(null, "Todas") };
            seriesOptions.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
            // Assigning a new list, not changing the old one, raises the property change the bound
            // dropdown needs.
            SeriesOptions = seriesOptions;
        });
    }

    private async Task RefreshDataAsync()
    {
        // Built before switching threads, so it uses the series chosen when the call starts; a
        // null SeriesId returns documents from every series.
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.SIId,
            SeriesId = SelectedSeriesId
        };

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Loads these related entities with each document so the location and status columns
            // have data to show.
            string[] includes = ["DestinationLocation", "OriginLocation", "DocumentStatus"];
            var response = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, null, includes);

            Items.Clear();
            // The page number comes from the response, so the grid shows the page the service
            // actually returned.
            CurrentPage = response.CurrentPage;
            TotalPages = response.TotalPages;

            foreach (var item in response.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        // Passes no id and blocks until the modal window closes.
        var window = new DocumentSIDetailWindow(null) { Owner = Window };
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
        // Needed because GridDoubleClick calls Edit directly, without the CanExecute check, for
        // example after a double-click with no row selected.
        if (SelectedItem is null)
            return;

        var window = new DocumentSIDetailWindow(SelectedItem.Id) { Owner = Window };
        window.ShowDialog();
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
        // Always false, so this command stays disabled.
        return false;
    }

    [RelayCommand(CanExecute = nameof(CanPrintLabels))]
    public async Task PrintLabels()
    {
        if (SelectedItem is null)
            return;

        // Uses the first report file of this type; First throws if none exist.
        var reportFiles = await _reportFileService.GetByTypeIdAsync("palletlabels");

        await _documentPrintingService.PrintPalletLabels((Guid)SelectedItem.Id!, "CITIZEN CT-S310II", reportFiles.First().Id, 1);
    }

    protected bool CanPrintLabels()
    {
        return SelectedItem is not null;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        // Repeats the full load, including types and series, and stays on the current page.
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
        // A new query may have fewer pages; staying on page 5 when only 2 result pages exist would
        // ask for a page past the end.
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

    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        // Only the document page is reloaded. The partial hook is synchronous, so the reload is
        // started in the background and any error is reported.
        CurrentPage = 1;
        _ = RunAndReportAsync(RefreshDataAsync());
    }
}
