/*
 * Drives a paged, searchable list of documents of the "EC" type, filtered by an optional series
 * and shown in a data grid. Construction builds the grid columns, subscribes to series and
 * document change events, and starts an initial load without awaiting it. Each full load fetches
 * document types, then the series options, then the current page, in that order. Data fetched off
 * the UI thread is applied through the UI thread helper, so bound collections are only changed
 * there. Selecting a series or starting a search resets to page 1 before reloading.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Backoffice.UI.Views;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class DocumentECIndexVM : BaseEntityPaginatedIndexVM<Document>
{
    private readonly IDocumentService _documentService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ISeriesService _seriesService;
    private readonly IUIThreadHelper _uiThreadHelper;
    /// <summary>
    /// Set by RefreshDocumentTypesAsync from the type whose Code is "EC".
    /// </summary>
    private DocumentType _ecDocumentType;

    /// <summary>
    /// The first entry always has a null key, so choosing it leaves the filter's SeriesId null.
    /// </summary>
    [ObservableProperty] private List<KeyValuePair<Guid?, string>> _seriesOptions = [];
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private DocumentModel? _selectedItem;
    [ObservableProperty] private Guid? _selectedSeriesId;
    [ObservableProperty] private string _searchQuery = string.Empty;
    public ObservableCollection<DocumentModel> Items { get; } = [];
    /// <summary>
    /// Each entry's Binding is a property path on DocumentModel, and the badge column also takes
    /// its background from the status colour path.
    /// </summary>
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    public DocumentECIndexVM(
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
        var columns = new ObservableCollection<DataGridColumnModel>();
        columns.Add(new TextDataGridColumnModel { Header = "Documento", Width = "110", Binding = "Barcode" });
        columns.Add(new TextDataGridColumnModel { Header = "Data", Width = "100", Binding = "Date", StringFormat = "dd/MM/yyyy" });
        columns.Add(new TextDataGridColumnModel { Header = "Cliente", Width = "*", Binding = "CustomerName" });
        columns.Add(new TextDataGridColumnModel { Header = "Morada Entrega", Width = "*", Binding = "DeliveryCustomerAddress.Name" });
        columns.Add(new TextDataGridColumnModel { Header = "Data Entrega", Width = "100", Binding = "PromisedDeliveryDate", StringFormat = "dd/MM/yyyy" });
        columns.Add(new BadgeDataGridColumnModel { Header = "Estado", Width = "120", Binding = "DocumentStatus.Description", Background = "DocumentStatus.Color", Foreground = "White" });
        ColumnDefinitions = columns;
        
        // Series edits rebuild only the dropdown, and document edits reload only the current page,
        // so neither triggers a full LoadDataAsync.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Series, Guid>>(_ => RefreshSeriesOptionsAsync());
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(_ => RefreshDataAsync());
        
        // The returned task is not awaited, but LoadDataAsync catches its own exceptions and shows
        // them in a dialog, so a failed first load does not escape the constructor.
        LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        try
        {
            // The three steps run one after another, so a failure in an earlier step skips the
            // later ones and only its message is shown.
            await RefreshDocumentTypesAsync();
            await RefreshSeriesOptionsAsync();
            await RefreshDataAsync();
        }
        catch (Exception e)
        {
            _messageDialogService.ShowError($"Erro: {e.Message}", "Erro");
        }
    }

    private async Task RefreshDocumentTypesAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // First throws if no type has Code "EC", and LoadDataAsync turns that exception into
            // an error dialog.
            _ecDocumentType = documentTypes.First(t => t.Code == "EC");
        });
    }

    private async Task RefreshSeriesOptionsAsync()
    {
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            var series = await _seriesService.GetAllAsync();
            // Building a new list and assigning it to SeriesOptions raises a property change,
            // which rebinds the options.
            var options = new List<KeyValuePair<Guid?, string>> { new(null, "Todas") };
            options.AddRange(series.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));
            SeriesOptions = options;
        });
    }

    private async Task RefreshDataAsync()
    {
        var filter = new DocumentFilter
        {
            DocumentTypeId = DocumentType.ECId,
            SeriesId = SelectedSeriesId
        };

        // These navigation names are passed so the grid columns that read the delivery address and
        // status get their related data in the same query.
        string[] includeProperties = [nameof(Document.DeliveryCustomerAddress), nameof(Document.DocumentStatus), nameof(Document.DestinationLocation), nameof(Document.OriginLocation)];

        // The query runs on the calling thread, and only the resulting page is moved to the UI
        // thread.
        var results = await _documentService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, filter, null, includeProperties);
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            Items.Clear();
            // The page number in the result replaces the requested one, and TotalPages comes from
            // the same result.
            CurrentPage = results.CurrentPage;
            TotalPages = results.TotalPages;

            foreach (var item in results.Items)
            {
                var model = new DocumentModel(item);
                Items.Add(model);
            }
        });
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    public async Task Add()
    {
        var window = new DocumentECDetailWindow();
        // Setting the owner ties the modal detail window to this view's window.
        window.Owner = Window;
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
        // Edit is also reached from GridDoubleClick, which does not go through CanEdit, so this
        // check is still needed.
        if (SelectedItem is null)
        {
            return;
        }
        var window = new DocumentECDetailWindow(SelectedItem.Id);
        window.Owner = Window;
        window.ShowDialog();
        await Task.CompletedTask;
    }

    protected bool CanEdit()
    {
        // SelectedItem's NotifyCanExecuteChangedFor makes the command re-check this whenever the
        // selection changes.
        return SelectedItem is not null;
    }

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        await Task.CompletedTask;
    }

    protected static bool CanDelete()
    {
        return false;
    }

    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // Delegates to the edit flow, so a double click does nothing when no row is selected.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // The page resets before the load, so a new query starts on its first page and not on the
        // page number left by the previous query.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // The search text is cleared first, so the load that follows runs without any search
        // filter.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }

    partial void OnSelectedSeriesIdChanged(Guid? oldValue, Guid? newValue)
    {
        // Returns to the first page whenever the series filter changes, so the new filter's
        // results are read from page 1.
        CurrentPage = 1;
        // Discards the task on purpose, because a property change handler cannot be awaited; the
        // wrapper shows any failure in a dialog.
        _ = RefreshDataWithErrorAsync();
    }

    private async Task RefreshDataWithErrorAsync()
    {
        try
        {
            await RefreshDataAsync();
        }
        catch (Exception e)
        {
            _messageDialogService.ShowError($"Erro: {e.Message}", "Erro");
        }
    }
}
