using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Erp.Tests.Data;

public class OfflineShipmentTests
{
    [Fact]
    public async Task Saving_an_offline_shipment_numbers_it_and_fills_the_main_unit_of_its_lines()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var customers = layer.Get<ICustomerService>();
        var customer = await customers.FindByIdAsync(await customers.SaveAsync(new Customer { Code = "C1", Name = "Cliente", VatNumber = "1", IsActive = true }));
        var product = await layer.Get<IProductService>().FindByIdAsync(seed.ProductId, ["ProductType"]);
        var shipments = layer.Get<IOfflineShipmentService>();

        var id = await shipments.SaveAsync(new OfflineShipment
        {
            Date = DateTime.Today, Customer = customer, OriginLocation = seed.W1,
            OfflineShipmentLines = [new OfflineShipmentLine { Product = product, UOM = seed.Unit, Quantity = 6, UOMToMainNumerator = 2, UOMToMainDenominator = 1 }]
        });

        var saved = await shipments.FindByIdAsync(id, ["OfflineShipmentLines"]);
        Assert.Equal("OE000001", saved!.Barcode);
        var line = Assert.Single(saved.OfflineShipmentLines);
        Assert.Equal((seed.Unit.Id, 12m), (line.MainUOMId, line.MainUOMQuantity));
        Assert.Equal(id, (await shipments.FindByBarcodeAsync("OE000001"))!.Id);
    }
}
