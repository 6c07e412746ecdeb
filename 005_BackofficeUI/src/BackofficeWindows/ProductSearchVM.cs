using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.DI.Infrastructure;
using Shared.Events.Events;
using Shared.Events.Interfaces;
using Shared.Ui.Interfaces;

namespace Shared.Client.BackofficeWindows;

/// <summary>
/// Finds one product (ProductSearchWindow). The caller's filter is kept; a product type narrows it to that
/// type, and a location to the products that have stock. RequestClose hands back the chosen product.
/// </summary>
public partial class ProductSearchVM : ObservableObject
{
    private readonly IProductService _productService;
    private readonly IEntityEventStore _entityEventStore;
    private readonly IUIThreadHelper _uiThreadHelper;

    private readonly ProductFilter _filter;
    private readonly string[] _includes = [nameof(Product.ProductType), nameof(Product.UOM)];

    public ObservableCollection<Product> Items { get; } = new();

    [ObservableProperty]
    private int _currentPage = 1;

    [ObservableProperty]
    private int _totalPages = 1;

    [ObservableProperty]
    private int _pageSize = 250;

    [ObservableProperty]
    private string _searchQuery = string.Empty;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ConfirmCommand))]
    private Product? _selectedItem;

    public Location? Location { get; }

    public event Action<bool, Product?>? RequestClose;

    public ProductSearchVM(ProductFilter? filter = null, Location? location = null, Guid? productTypeId = null)
    {
        _productService = ServiceLocator.GetRequiredService<IProductService>();
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

        _filter = filter ?? new ProductFilter { IsActive = true };
        Location = location;

        if (productTypeId.HasValue)
            _filter.ProductTypeIds = [productTypeId.Value];

        if (location is not null)
            _filter.HasStock = true;

        _entityEventStore.RegisterHandler<EntityChangedEvent<Product, Guid>>(evt => LoadDataAsync());

        _ = LoadDataAsync();
    }

    private async Task LoadDataAsync()
    {
        var paginatedResults = await _productService.GetPaginatedAsync(CurrentPage, PageSize, SearchQuery, _filter, _includes);

        await _uiThreadHelper.RunOnUIThreadAsync(() =>
        {
            Items.Clear();
            CurrentPage = paginatedResults.CurrentPage;
            TotalPages = paginatedResults.TotalPages;

            foreach (var product in paginatedResults.Items)
                Items.Add(product);

            return Task.CompletedTask;
        });
    }

    [RelayCommand]
    public void Cancel() => RequestClose?.Invoke(false, null);

    [RelayCommand(CanExecute = nameof(CanConfirm))]
    public void Confirm()
    {
        if (SelectedItem == null)
            return;

        RequestClose?.Invoke(true, SelectedItem);
    }

    private bool CanConfirm() => SelectedItem != null;

    [RelayCommand]
    public async Task GoFirst()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoLast()
    {
        CurrentPage = -1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoPrevious()
    {
        CurrentPage -= 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task GoNext()
    {
        CurrentPage += 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task Refresh() => await LoadDataAsync();

    [RelayCommand]
    public void GridDoubleClick() => Confirm();

    [RelayCommand]
    public async Task Search()
    {
        CurrentPage = 1;
        await LoadDataAsync();
    }

    [RelayCommand]
    public async Task ClearSearch()
    {
        SearchQuery = string.Empty;
        await LoadDataAsync();
    }
}
