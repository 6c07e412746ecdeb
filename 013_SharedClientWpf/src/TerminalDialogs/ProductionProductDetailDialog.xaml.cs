/*
 * The constructor fills in the planned quantity and the lane list at once. Products are loaded
 * from the server when the window loads, and each product choice refills the BOM and packaging
 * boxes. Both save buttons run Apply, which checks the entries and only then writes them into the
 * model passed in, so a rejected or cancelled edit leaves that model as it was.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Shared.Wpf.Components;

namespace Shared.Client.Wpf.TerminalDialogs;

/// <summary>
/// Edits a product of the run: product (of the supplies' egg production systems), BOM, packaging,
/// next packaging, planned quantity and the grader lanes it takes; lanes other products hold are
/// not offered. Result is the edited model (null when cancelled); Start tells whether the operator
/// asked to start it too.
/// </summary>
public partial class ProductionProductDetailDialog : TerminalDialog
{
    /// <summary>
    /// The caller's model, edited in place by Apply; Result points to this same object.
    /// </summary>
    private readonly ProductionRunProductModel _productionRunProduct;
    private readonly List<SupplyChannel> _supplyChannels;

    public ProductionRunProductModel? Result { get; private set; }

    public bool Start { get; private set; }

    public ProductionProductDetailDialog(EggGrader eggGrader, List<SupplyChannel> supplyChannels, List<int> otherLanes,
        List<Guid> relevantProductIds, ProductionRunProductModel productionRunProduct)
    {
        InitializeComponent();

        _productionRunProduct = productionRunProduct;
        _supplyChannels = supplyChannels;

        // Written with the current culture, the same culture Apply parses with, so an untouched
        // value reads back unchanged.
        PlannedQuantityBox.Text = productionRunProduct.PlannedQuantity.ToString(CultureInfo.CurrentCulture);

        // Builds one option per lane number across all zones. DistinctBy keeps the first zone's
        // entry, so with zones {1, 2} and {2, 3} lane 2 takes the first zone's manual flag. Lanes
        // in otherLanes are disabled but still show as selected if the model already had them.
        LanesList.ItemsSource = eggGrader.GetZones()
            .SelectMany(z => z.Lanes.Select(l => new EggGraderLane(l, z.IsManual)))
            .DistinctBy(l => l.Lane)
            .OrderBy(l => l.Lane)
            .Select(l => new LaneOption
            {
                Lane = l,
                IsSelected = productionRunProduct.Lanes.Contains(l.Lane),
                IsEnabled = !otherLanes.Contains(l.Lane)
            })
            .ToList();

        Loaded += ProductionProductDetailDialog_Loaded;
    }

    private async void ProductionProductDetailDialog_Loaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed first so the load runs once even if Loaded is raised again.
        Loaded -= ProductionProductDetailDialog_Loaded;

        // The catch matters because this is an async void handler, so an exception escaping it
        // would reach no caller.
        try
        {
            // Collects the distinct production systems of the supply channels; channels with no
            // system or no system id add nothing.
            var eggProductionSystemIds = _supplyChannels
                .Where(c => c.EggProductionSystem?.Id != null)
                .Select(c => c.EggProductionSystem.Id!.Value)
                .Distinct()
                .ToList();

            var productService = ServiceLocator.GetRequiredService<IProductService>();
            // Only active products with a BOM are requested. With no systems found, null is sent
            // for the system ids instead of an empty list.
            var products = await productService.GetAllAsync(filter: new ProductFilter
            {
                IsActive = true,
                HasBOM = true,
                EggProductionSystemIds = eggProductionSystemIds.Count > 0 ? eggProductionSystemIds : null
            }, includes: ProductUtil.ProductionRunIncludes);

            ProductBox.ItemsSource = products;
            // Reselects the model's product by id. If it is not in the list, no product is
            // selected and Apply will refuse to save.
            ProductBox.SelectedItem = products.FirstOrDefault(p => p.Id == _productionRunProduct.ProductId);
        }
        catch (Exception ex)
        {
            MessageBox.Show($"Erro: {ex.Message}", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
        }
    }

    private void ProductBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // With no product selected, all three boxes get empty lists.
        var product = ProductBox.SelectedItem as Product;

        var boms = product?.BOMs?.Where(b => b.IsActive).ToList() ?? [];
        BOMBox.ItemsSource = boms;
        // The BOM falls back to the product's first active BOM when the model's BOM is not among
        // them.
        BOMBox.SelectedItem = boms.FirstOrDefault(b => b.Id == _productionRunProduct.BOMId) ?? boms.FirstOrDefault();

        var packagings = product?.ProductPackagings?.ToList() ?? [];
        ProductPackagingBox.ItemsSource = packagings;
        // Packagings have no fallback and may stay unselected; Apply then stores null for them.
        ProductPackagingBox.SelectedItem = packagings.FirstOrDefault(p => p.Id == _productionRunProduct.ProductPackagingId);
        NextProductPackagingBox.ItemsSource = packagings;
        NextProductPackagingBox.SelectedItem = packagings.FirstOrDefault(p => p.Id == _productionRunProduct.NextProductPackagingId);
    }

    private bool Apply()
    {
        if (ProductBox.SelectedItem is not Product product)
        {
            MessageBox.Show("Produto não definido", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        if (BOMBox.SelectedItem is not BOM bom)
        {
            MessageBox.Show("Lista de materiais não definida", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        // Zero is allowed; negatives and unparsable text are not. Each failed check shows one
        // message and stops before anything is written.
        if (!decimal.TryParse(PlannedQuantityBox.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var plannedQuantity) || plannedQuantity < 0)
        {
            MessageBox.Show("Quantidade inválida", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        // Relies on ItemsSource being the List built in the constructor. Disabled lanes are left
        // out even when ticked.
        var lanes = ((List<LaneOption>)LanesList.ItemsSource).Where(l => l.IsSelected && l.IsEnabled).Select(l => l.Lane.Lane).ToList();
        if (lanes.Count == 0)
        {
            MessageBox.Show("Selecione pelo menos uma linha", "Erro", MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        _productionRunProduct.Product = product;
        _productionRunProduct.BOM = bom;
        _productionRunProduct.ProductPackaging = ProductPackagingBox.SelectedItem as ProductPackaging;
        _productionRunProduct.NextProductPackaging = NextProductPackagingBox.SelectedItem as ProductPackaging;
        _productionRunProduct.PlannedQuantity = plannedQuantity;
        // The list is cleared and refilled rather than replaced, so the model keeps its own Lanes
        // collection.
        _productionRunProduct.Lanes.Clear();
        foreach (var lane in lanes)
            _productionRunProduct.Lanes.Add(lane);

        Result = _productionRunProduct;
        return true;
    }

    private void Save_Click(object sender, RoutedEventArgs e)
    {
        // Start is set only when Apply succeeds; both save buttons close with true and differ only
        // in Start.
        if (!Apply()) return;
        Start = false;
        DialogResult = true;
    }

    private void SaveAndStart_Click(object sender, RoutedEventArgs e)
    {
        if (!Apply()) return;
        Start = true;
        DialogResult = true;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => DialogResult = false;

    /// <summary>
    /// One row of the lane list. IsSelected can change after the list is built, while Lane and
    /// IsEnabled are fixed when it is created.
    /// </summary>
    public sealed class LaneOption
    {
        public required EggGraderLane Lane { get; init; }
        public bool IsSelected { get; set; }
        public bool IsEnabled { get; init; }
    }
}
