/*
 * Shows documents filtered by `DocumentType.LPId` in a paged grid whose columns are defined in
 * code, and reloads whenever a `Document` or `ProductionRun` change event arrives. The constructor
 * registers those handlers and starts a load whose exceptions are shown in an error message box.
 * Loading looks up the document type with code "LP" and then refreshes. A refresh fetches one page
 * using `CurrentPage`, `PageSize` and `SearchQuery` with related entities included, then replaces
 * `Items` and the paging values on the UI thread. Commands open a modal detail window for a new or
 * the selected document, and search and clear-search go back to page 1 before reloading.
 */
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

namespace Backoffice.UI.ViewModels;

public partial class DocumentLPIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Set by `LoadDataAsync` from the loaded type list, while `RefreshDataAsync` builds its filter
    /// from `DocumentType.LPId`.
    /// </summary>
    private DocumentType? _documentType;

    /// <summary>
    /// Holds only the current page, cleared and refilled on every refresh.
    /// </summary>
    public ObservableCollection<Document> Items { get; } = new();

    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    [ObservableProperty]
    private Document? _selectedItem;

    public DocumentLPIndexVM(
        IDocumentService documentService,
        IDocumentTypeService documentTypeService,
        IEntityEventStore entityEventStore,
        IUIThreadHelper uiThreadHelper)
    {
        _documentService = documentService;
        _documentTypeService = documentTypeService;
        _entityEventStore = entityEventStore;
        _uiThreadHelper = uiThreadHelper;

        // Each `Binding` is a property path on `Document`, possibly nested like "EggGrader.Name".
        // Columns with width "*" share the remaining space, and the badge column takes its
        // background from `DocumentStatus.Color`.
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
                Width = "90",
                Binding = "Date",
                StringFormat = "dd/MM/yyyy"
            },
            new TextDataGridColumnModel
            {
                Header = "Classificadora",
                Width = "110",
                Binding = "EggGrader.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Local Componentes",
                Width = "*",
                Binding = "OriginLocation.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Local Produto Acabado",
                Width = "*",
                Binding = "DestinationLocation.Name"
            },
            new TextDataGridColumnModel
            {
                Header = "Planeada",
                Width = "80",
                Binding = "QuantityPlanned",
                StringFormat = "N0"
            },
            new TextDataGridColumnModel
            {
                Header = "Produzida",
                Width = "80",
                Binding = "QuantityProduced",
                StringFormat = "N0"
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

        // Any change to a document or production run reloads the current page with the current
        // search text; the returned task is discarded, not awaited.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(evt => RefreshDataAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<ProductionRun, Guid>>(evt => RefreshDataAsync());

        // Runs without awaiting, so the constructor returns before data arrives; failures are
        // caught inside and shown to the user.
        _ = LoadDataWithErrorReportAsync();
    }

    private async Task LoadDataWithErrorReportAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            // `MessageBox` must run on the UI thread, and after the awaits the code may be on
            // another thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                System.Windows.MessageBox.Show(ex.Message, "Erro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                await Task.CompletedTask;
            });
        }
    }

    private async Task LoadDataAsync()
    {
        var documentTypes = await _documentTypeService.GetAllAsync();
        // `First` throws if no type has code "LP". From the constructor this reaches the message
        // box; from `Refresh` or `Search` it propagates to the command.
        _documentType = documentTypes.First(t => t.Code == "LP");
        await RefreshDataAsync();
    }

    private async Task RefreshDataAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.LPId
        };

        // Related entities loaded with each document; the grid bindings read `EggGrader`,
        // `OriginLocation`, `DestinationLocation` and `DocumentStatus` through them.
        var fields = new[] { "BOM", "DestinationLocation", "DocumentStatus", "EggGrader", "OriginLocation", "Product", "ProductPackaging" };

        var paginatedResults = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, includes: fields);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            // Paging values come from the result rather than the request, so the pager shows what
            // the service actually returned.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var item in paginatedResults.Items)
            {
                Items.Add(item);
            }
        });
    }

    [RelayCommand]
    public async Task Add()
    {
        var window = new DocumentLPDetailWindow();
        window.Owner = Window;
        window.ShowDialog();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public async Task Edit()
    {
        // With nothing selected the command does nothing, including when reached by double-click.
        if (SelectedItem == null)
            return;

        // `ShowDialog` blocks until the window closes; the list is not refreshed here but by the
        // change events.
        var window = new DocumentLPDetailWindow(SelectedItem.Id);
        window.Owner = Window;
        window.ShowDialog();
        await Task.CompletedTask;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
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
        // Starting at page 1 keeps a new query from asking for a page past its own result count.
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

    [RelayCommand]
    public static async Task Delete()
    {
        await Task.CompletedTask;
    }
}
