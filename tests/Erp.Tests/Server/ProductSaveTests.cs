/*
 * Checks that products and other records keep their child collections when saved again, whether by
 * an update through the hub or by an Excel export read back in. The first test saves a product
 * with a BOM and a handling-unit mapping, renames it and reloads it with the edit includes. The
 * second builds a mapping provider from the product, customer and supplier configurations, exports
 * each type to xlsx in memory, imports it back and counts the children. The third writes a sheet
 * by hand with a blank header cell to check that values are matched to their header's column.
 */
using ClosedXML.Excel;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Common.Caching;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Util;
using Shared.Events.Services;
using Shared.ImportExport;
using Shared.ImportExport.Configurations;
using Shared.ImportExport.Services;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class ProductSaveTests(ServerFixture server)
{
    /// <summary>
    /// The random suffix keeps references unique in the shared database.
    /// </summary>
    private static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N")[..8];

    /// <summary>
    /// An active packing-material product tracked by lot, with empty GTIN, barcode and alternate
    /// reference; callers set only the reference.
    /// </summary>
    private static Product NewProduct(string reference) => new()
    {
        Reference = reference, Name = "Caixa", GTIN = "", Barcode = "", AltReference = "", UOMId = UOM.BaseUnitId,
        ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
    };

    // the product detail saves its BOMs (with lines) and handling-unit type mappings, and keeps them on the next save
    [Fact]
    public async Task Product_keeps_its_BOM_and_handling_unit_mapping_when_saved_again()
    {
        // Finds the seeded pallet type by its code constant; Single fails if none or several
        // match.
        var pallet = (await server.Hub.HandlingUnitType_GetAllAsync()).Single(t => t.Code == HandlingUnitType.PalletCode);
        var componentId = await server.Hub.Product_AddAsync(NewProduct(Unique("C")));
        var product = NewProduct(Unique("P"));
        // One BOM with one line using 2.5 of the component, the value checked again after the
        // second save.
        product.BOMs = [new BOM { Name = "Base", BaseQuantity = 1, IsActive = true,
            Lines = [new BOMLine { LineNumber = 1, ProductId = componentId, ProductQuantity = 2.5m, UOMId = UOM.BaseUnitId }] }];
        product.ProductHandlingUnitTypeMappings = [new ProductHandlingUnitTypeMapping { HandlingUnitTypeId = pallet.Id, Quantity = 180, UOMId = UOM.BaseUnitId }];
        var id = await server.Hub.Product_AddAsync(product);

        // EditIncludes loads the children the product detail edits; without them the BOMs and
        // mappings would not be on saved for the checks below.
        var saved = (await server.Hub.Product_FindByIdAsync(id, ProductUtil.EditIncludes))!;
        Assert.Equal(componentId, Assert.Single(Assert.Single(saved.BOMs).Lines!).ProductId);
        Assert.Equal(pallet.Id, Assert.Single(saved.ProductHandlingUnitTypeMappings).HandlingUnitTypeId);

        // Only the name changes, and the whole loaded product, children included, goes back
        // through UpdateAsync; the reload must show the BOM line and the 180 mapping neither
        // dropped nor duplicated.
        saved.Name = "Caixa renomeada";
        await server.Hub.Product_UpdateAsync(saved);

        var read = (await server.Hub.Product_FindByIdAsync(id, ProductUtil.EditIncludes))!;
        Assert.Equal("Caixa renomeada", read.Name);
        Assert.Equal(2.5m, Assert.Single(Assert.Single(read.BOMs).Lines!).ProductQuantity);
        Assert.Equal(180, Assert.Single(read.ProductHandlingUnitTypeMappings).Quantity);
    }

    // an export imported back (as the back office's index does) updates the rows and keeps their children
    [Fact]
    public async Task Export_imported_back_keeps_packagings_addresses_and_product_types()
    {
        var product = NewProduct(Unique("P"));
        // One packaging, one shipping address and one supplier product type: after the round trip
        // each collection must still hold exactly one row.
        product.ProductPackagings = [new ProductPackaging { Name = "Caixa 30", Quantity = 30, UOMId = UOM.BaseUnitId }];
        var productId = await server.Hub.Product_AddAsync(product);
        var customerId = await server.Hub.Customer_AddAsync(new Customer
        {
            Code = Unique("C"), Name = "Cliente", VatNumber = Unique("5"), IsActive = true,
            CustomerAddresses = [new CustomerAddress { CustomerAddressTypeCode = CustomerAddressTypeCode.Shipping, Name = "Armazém", Address = "Rua 1" }]
        });
        var supplierId = await server.Hub.Supplier_SaveAsync(new Supplier
        {
            Code = Unique("S"), Name = "Fornecedor", VatNumber = Unique("5"), IsActive = true,
            SupplierProductTypes = [new SupplierProductType { ProductTypeId = ProductType.PackingMaterialId }]
        });

        var events = new EntityEventStore();
        // An empty provider, so every constructor argument ActivatorUtilities needs is passed
        // explicitly.
        var none = new ServiceCollection().BuildServiceProvider();
        var mappings = new MappingProvider();
        // as the back office's container makes them (their Mappings are set by their constructors)
        mappings.RegisterMappingConfiguration(ActivatorUtilities.CreateInstance<ProductConfiguration>(none, new ApiProductService(server.Client, events)));
        // The customer configuration also needs a country service, given its own in-memory cache.
        mappings.RegisterMappingConfiguration(ActivatorUtilities.CreateInstance<CustomerConfiguration>(none, new ApiCustomerService(server.Client, events),
            new ApiCountryService(server.Client, new MemoryServiceCache(new MemoryCache(new MemoryCacheOptions())))));
        mappings.RegisterMappingConfiguration(ActivatorUtilities.CreateInstance<SupplierConfiguration>(none, new ApiSupplierService(server.Client)));
        var export = new ExportService(mappings);
        var import = new ImportService(mappings);
        // Exports all products to xlsx bytes, wraps them in a stream and imports them back; the
        // product made above must be among the ids reported as updated.
        Assert.Contains(productId, (await import.ImportFromXlsxAsync<Product>(new MemoryStream(await export.ExportAllToXlsxAsync<Product>()))).UpdatedIds);
        Assert.Contains(customerId, (await import.ImportFromXlsxAsync<Customer>(new MemoryStream(await export.ExportAllToXlsxAsync<Customer>()))).UpdatedIds);
        Assert.Contains(supplierId, (await import.ImportFromXlsxAsync<Supplier>(new MemoryStream(await export.ExportAllToXlsxAsync<Supplier>()))).UpdatedIds);

        // Reloading with only the child collection included shows the import neither added nor
        // removed packagings.
        Assert.Single((await server.Hub.Product_FindByIdAsync(productId, [nameof(Product.ProductPackagings)]))!.ProductPackagings);
        Assert.Single((await server.Hub.Customer_FindByIdAsync(customerId, [nameof(Customer.CustomerAddresses)]))!.CustomerAddresses!);
        Assert.Single((await server.Hub.Supplier_FindByIdAsync(supplierId, [nameof(Supplier.SupplierProductTypes)]))!.SupplierProductTypes!);
    }

    // a sheet whose header row leaves a column blank is read from each header's own column
    [Fact]
    public async Task Import_reads_each_value_from_its_own_column_past_a_blank_header()
    {
        var plate = Unique("AA-");
        using var workbook = new XLWorkbook();
        var sheet = workbook.AddWorksheet("Viaturas");
        // Headers sit in columns 1 and 3; column 2 has no header but holds a value.
        sheet.Cell(1, 1).Value = "Matricula";
        sheet.Cell(1, 3).Value = "Modelo";
        sheet.Cell(2, 1).Value = plate;
        sheet.Cell(2, 2).Value = "nota";
        sheet.Cell(2, 3).Value = "Clio";
        // After SaveAs the stream sits at its end, so it is rewound before the import reads it.
        var stream = new MemoryStream();
        workbook.SaveAs(stream);
        stream.Position = 0;

        var mappings = new MappingProvider();
        mappings.RegisterMappingConfiguration(ActivatorUtilities.CreateInstance<VehicleConfiguration>(new ServiceCollection().BuildServiceProvider(),
            new ApiVehicleService(server.Client, new EntityEventStore())));
        await new ImportService(mappings).ImportFromXlsxAsync<Vehicle>(stream);

        // The model must be "Clio" from column 3, not the "nota" in the unnamed column 2.
        Assert.Equal("Clio", (await server.Hub.Vehicle_FindByLicensePlateAsync(plate))!.Model);
    }
}
