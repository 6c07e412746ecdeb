using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.DB.Interfaces;

namespace Erp.Tests.Data;

public class ProductionRequirementTests
{
    [Fact]
    public async Task Order_demand_is_covered_by_packaged_stock_first_and_the_rest_is_to_produce()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var documents = layer.Get<IDocumentService>();
        var statuses = layer.Get<IDocumentStatusService>();
        var productId = await layer.Get<IProductService>().SaveAsync(new Product
        {
            Reference = "OVO-L", Name = "Ovos L", GTIN = "5600000000024", UOMId = seed.Unit.Id, Barcode = "", AltReference = "",
            ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });
        var packaging = await layer.Get<IProductPackagingRepository>().AddAsync(new ProductPackaging { ProductId = productId, Name = "Caixa 12", Quantity = 1, UOMId = seed.Unit.Id });

        var stockIn = DataLayer.StockIn(seed.SeriesId, (await statuses.FindByCodeAsync("closed"))!.Id!.Value, seed.W1.Id!.Value, productId, seed.Unit, 5);
        stockIn.DocumentLines![0].DocumentLineAllocations![0].ProductPackagingId = packaging.Id;
        await documents.SaveDocumentAsync(stockIn);

        var customerId = await layer.Get<ICustomerService>().SaveAsync(new Customer { Code = "C1", Name = "Cliente", VatNumber = "1", IsActive = true });
        await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.ECId, SeriesId = seed.SeriesId, DocumentStatusId = (await statuses.FindByCodeAsync("confirmed"))!.Id, CustomerId = customerId,
            PromisedDeliveryDate = DateTime.Today.AddDays(1),
            DocumentLines = [new DocumentLine { ProductId = productId, UOMId = seed.Unit.Id, MainUOMId = seed.Unit.Id, Quantity = 8, MainUOMQuantity = 8, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }]
        });

        var requirement = Assert.Single(await InventoryUtil.GetProductionRequirementsAsync(seed.W1.Id, null, null,
            documents, layer.Get<IInventoryService>(), layer.Get<IProductPackagingService>()));
        Assert.Equal((8m, 5m, 3m), (requirement.OrderedQuantity, requirement.QuantityInStock, requirement.QuantityToProduce));
        Assert.Equal("Cliente", Assert.Single(requirement.CustomerBreakdown).CustomerName);
    }
}
