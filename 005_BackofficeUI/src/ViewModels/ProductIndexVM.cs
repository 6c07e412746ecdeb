/*
 * Backs a paginated, searchable product grid with a product-type filter. The constructor defines
 * the grid columns and registers a handler that reloads the current page whenever a product change
 * event arrives. It then starts loading product types and products without awaiting them. Each
 * page of products is fetched with its type, stock-tracking type and unit included, then merged
 * with current stock figures for just those product ids before replacing Items on the UI thread.
 * Commands open detail and label dialogs, delete with confirmation, and reset to page 1 when the
 * search or filter changes.
 */
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Backoffice.Enums;
using Backoffice.UI.Views;
using Backoffice.UI.Views.Dialogs;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.ImportExport.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Shared.Wpf.Common;

namespace Backoffice.UI.ViewModels;

public partial class ProductIndexVM : BaseEntityPaginatedIndexVM<Product>, IEntityIndexVM<Product>
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly IInventoryService _inventoryService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly IProductService _productService;
    /// <summary>
    /// Holds the product types from the most recent RefreshProductTypes call; it is empty until
    /// that call completes.
    /// </summary>
    private List<ProductType> _productTypes = [];
    private readonly IProductTypeService _productTypeService;
    private readonly IUIThreadHelper _uiThreadHelper;

    public ProductIndexVM(IEntityEventStore entityEventStore, ExportService exportService, ImportService importService, IInventoryService inventoryService, IMessageDialogService messageDialogService, IProductService productService, IProductTypeService productTypeService, IUIThreadHelper uiThreadHelper)
    {
        _entityEventStore = entityEventStore;
        _inventoryService = inventoryService;
        _messageDialogService = messageDialogService;
        _productTypeService = productTypeService;
        _productService = productService;
        _uiThreadHelper = uiThreadHelper;

        // The nested bindings such as ProductType.Name read the same navigation properties that
        // RefreshProducts lists in its includes. A Width of "*" uses WPF star sizing, so the Nome
        // column takes the remaining width.
        ColumnDefinitions =
        [
            new TextDataGridColumnModel
            {
                Header = "Referencia",
                Width = "175",
                Binding = nameof(ProductModel.Reference)
            },
            new TextDataGridColumnModel
            {
                Header = "Nome",
                Width = "*",
                Binding = nameof(ProductModel.Name)
            },
            new TextDataGridColumnModel
            {
                Header = "Tipo",
                Width = "160",
                Binding = $"{nameof(ProductModel.ProductType)}.{nameof(ProductModel.ProductType.Name)}"
            },
            new TextDataGridColumnModel
            {
                Header = "Controlo de Stock",
                Width = "120",
                Binding = $"{nameof(ProductModel.StockTrackingType)}.{nameof(ProductModel.StockTrackingType.Name)}"
            },
            new TextDataGridColumnModel
            {
                Header = "Stock Atual",
                Width = "75",
                Binding = $"{nameof(ProductModel.CurrentStock)}",
                StringFormat = "N2",
                HorizontalAlignment = ColumnHorizontalAlignment.Right
            },
            new TextDataGridColumnModel
            {
                Header = "Unidade",
                Width = "150",
                Binding = $"{nameof(ProductModel.UOM)}.{nameof(ProductModel.UOM.Name)}"
            },
            new BoolSymbolDataGridColumnModel
            {
                Header = "Ativo",
                Width = "50",
                Binding = nameof(ProductModel.IsActive),
                HorizontalAlignment = ColumnHorizontalAlignment.Center
            }
        ];

        // Any product change event reloads the current page with the current search text and type
        // filter. The event contents are not inspected, and product types are not reloaded.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(evt => RefreshProducts());
        // This is not awaited, so the constructor returns before any data arrives. Because nobody
        // observes this task, LoadDataSafeAsync turns load failures into an error dialog.
        _ = LoadDataSafeAsync();
    }

    private async Task LoadDataSafeAsync()
    {
        try
        {
            await LoadDataAsync();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar dados");
        }
    }

    [ObservableProperty]
    private List<KeyValuePair<Guid?, string>> productTypeOptions = [];

    [ObservableProperty]
    private Guid? _selectedProductTypeId;

    /// <summary>
    /// CommunityToolkit calls this after each change to SelectedProductTypeId. It goes back to page
    /// 1 because the filtered result may have fewer pages than the current page number.
    /// </summary>
    async partial void OnSelectedProductTypeIdChanged(Guid? value)
    {
        try
        {
            CurrentPage = 1;
            await RefreshProducts();
        }
        catch
        {
        }
    }

    public ObservableCollection<ProductModel> Items { get; } = [];

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    /// <summary>
    /// Each selection change makes the listed commands query CanExecute again, so Edit and Delete
    /// are enabled only while a row is selected.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddCommand))]
    [NotifyCanExecuteChangedFor(nameof(EditCommand))]
    [NotifyCanExecuteChangedFor(nameof(DeleteCommand))]
    private ProductModel? selectedItem;
    public ObservableCollection<DataGridColumnModel> ColumnDefinitions { get; }

    private async Task LoadDataAsync()
    {
        // Both loads run concurrently. If either one throws, WhenAll rethrows after both have
        // finished.
        await Task.WhenAll(
            RefreshProductTypes(),
            RefreshProducts()
        );
    }

    private async Task RefreshProductTypes()
    {
        // The fetch runs inside the UI-thread delegate, so the ProductTypeOptions assignment
        // happens on the thread that owns the bindings.
        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            _productTypes = await _productTypeService.GetAllAsync();

            var options = new List<KeyValuePair<Guid?, string>>
            {
                new(null, "Todos")
            };
            options.AddRange(_productTypes.Select(pt => new KeyValuePair<Guid?, string>(pt.Id, pt.Name)));

            ProductTypeOptions = options;
        });
    }

    private async Task RefreshProducts()
    {
        var includes = new[] { nameof(Product.ProductType), nameof(Product.StockTrackingType), nameof(Product.UOM) };
        // With SelectedProductTypeId null, ProductTypeIds is null and no type restriction is sent.
        // With a value, it becomes a one-element list. CurrentPage, PageSize and SearchQuery are
        // read at call time.
        var paginatedResults = await _productService.GetPaginatedAsync(CurrentPage, PageSize, this.SearchQuery, new ProductFilter
        {
            ProductTypeIds = SelectedProductTypeId.HasValue ? new List<Guid> { SelectedProductTypeId.Value } : null
        }, includes);

        // Every returned product is assumed to have an Id. Stock is then requested only for this
        // page, for example 20 ids for a page of 20 items.
        var productIds = paginatedResults.Items.Select(p => p.Id!.Value).ToList();
        var inventoryFilter = new InventoryFilter { ProductIds = productIds };
        var productStocks = await _inventoryService.GetCurrentStockForProductsAsync(inventoryFilter);

        await _uiThreadHelper.RunOnUIThreadAsync(async () =>
        {
            // Clearing and refilling happen together on the UI thread, so the bound
            // ObservableCollection changes on the thread that owns the view.
            Items.Clear();

            // The page numbers are taken from the service result rather than from the values that
            // were requested.
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var product in paginatedResults.Items)
            {
                var productModel = new ProductModel(product);

                // A product with no entry in the stock lookup keeps whatever CurrentStock value
                // ProductModel gives it by default.
                if (productStocks.TryGetValue(productModel.Id!.Value, out var currentStock))
                {
                    productModel.CurrentStock = currentStock;
                }

                Items.Add(productModel);
            }
        });
    }

    [RelayCommand]
    private void PrintLabels()
    {
        var dialog = new ProductLabelsPrintDialog();
        // Setting Owner keeps the dialog over this view's window, and ShowDialog blocks until the
        // dialog is closed.
        dialog.Owner = this.Window;
        dialog.ShowDialog();
    }

    protected void ShowProductDetailWindow(Guid? productId = null)
    {
        var window = new ProductDetailWindow(productId);

        window.Owner = this.Window;
        // No reload follows here. The grid updates only through Refresh, search, or the
        // constructor's product change handler.
        window.ShowDialog();
    }

    [RelayCommand(CanExecute = nameof(CanAdd))]
    protected async Task Add()
    {
        ShowProductDetailWindow();
        // This only lets the synchronous body fit the async Task signature that the generated
        // command uses.
        await Task.CompletedTask;
    }

    /// <summary>
    /// Returning true means Add is always enabled.
    /// </summary>
    protected static bool CanAdd() => true;

    [RelayCommand(CanExecute = nameof(CanEdit))]
    public async Task Edit()
    {
        // This guard is needed because GridDoubleClick calls Edit directly, without checking
        // CanExecute.
        if (SelectedItem == null)
        {
            return;
        }

        ShowProductDetailWindow(SelectedItem.Id);

        await Task.CompletedTask;
    }

    protected bool CanEdit() => SelectedItem != null;

    [RelayCommand(CanExecute = nameof(CanDelete))]
    public async Task Delete()
    {
        if (SelectedItem == null)
        {
            return;
        }

        var result = _messageDialogService.Show("Confirmação", "Tem a certeza que quer apagar este produto?", MessageDialogButton.YesNo, MessageDialogIcon.Question);
        // Any result other than Yes, such as No or closing the dialog, cancels the delete.
        if (result != MessageDialogResult.Yes)
        {
            return;
        }

        try
        {
            // A failed delete is reported, but execution still reaches the reload below.
            await _productService.DeleteAsync(SelectedItem.GetEntity());
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError($"Erro ao apagar produto: {ex.Message}", "Erro");
        }

        // Types and products reload whether or not the delete succeeded. Exceptions from this
        // reload are not caught here.
        await LoadDataAsync();
    }

    protected bool CanDelete() => SelectedItem != null;

    [RelayCommand]
    public override async Task Refresh()
    {
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GridDoubleClick()
    {
        // A double-click reuses Edit, including its guard for no selection.
        await Edit();
    }

    [RelayCommand]
    public async Task Search()
    {
        // The page is reset before loading because the new query may have fewer pages.
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        // Only the search text is cleared; the selected product type still applies.
        SearchQuery = string.Empty;
        CurrentPage = 1;
        await LoadDataAsync();
    }
}
