using Erp.Tests.Data;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Shared.DB.Interfaces;
using Shared.Common.Entities;
using Shared.Common.Util;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class DocumentTests(ServerFixture server)
{
    // a document with lines and allocations crosses the hub, is numbered and found by its barcode;
    // changing the status of a document that does not exist is refused
    [Fact]
    public async Task Document_saved_through_the_hub_is_numbered_and_a_missing_document_is_refused()
    {
        var hub = server.Hub;
        var seriesId = await hub.Series_AddAsync(new Series { Code = "H", Name = "Série H", IsActive = true });
        // the packing centre goes in as the data layer's fixture does (MasterDataTests covers the hub's root-location path)
        Guid buildingId;
        using (var scope = server.App.Services.CreateScope())
            buildingId = (await scope.ServiceProvider.GetRequiredService<ILocationRepository>()
                .AddAsync(new Location { Code = "BH", Name = "Centro", TypeId = LocationType.PackingCentreId, IsActive = true })).Id!.Value;
        var warehouseId = await hub.Location_AddAsync(new Location { Code = "WH", Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = buildingId, IsActive = true });
        var productId = await hub.Product_AddAsync(new Product
        {
            Reference = "DOC-P1", Name = "Caixa", GTIN = "", Barcode = "", AltReference = "", UOMId = UOM.BaseUnitId,
            ProductTypeId = ProductType.PackingMaterialId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });
        var unit = await hub.UOM_FindByIdAsync(UOM.BaseUnitId);
        var closed = (await hub.DocumentStatus_GetAllAsync()).Single(s => s.Code == "closed");

        var id = await hub.Document_SaveDocumentAsync(DataLayer.StockIn(seriesId, closed.Id!.Value, warehouseId, productId, unit, 12));

        var document = await hub.Document_FindByIdAsync(id, ["DocumentLines.DocumentLineAllocations"]);
        Assert.Equal(1, document!.Number);
        Assert.Equal(12, Assert.Single(Assert.Single(document.DocumentLines!).DocumentLineAllocations!).Quantity);
        Assert.Equal(id, (await hub.Document_FindByBarcodeAsync(document.Barcode))!.Id);

        var missing = await Assert.ThrowsAsync<HubException>(() => hub.Document_SetDocumentStatusAsync(Guid.NewGuid(), "closed"));
        Assert.Contains("Documento não encontrado", missing.Message);
    }

    // an RF reopened with its screen's includes brings the supplier's product types, which the screen's
    // product search filters by (without them, editing a saved RF ended the back office)
    [Fact]
    public async Task RF_document_reopened_with_its_screen_includes_has_the_supplier_product_types()
    {
        var hub = server.Hub;
        var seriesId = await hub.Series_AddAsync(new Series { Code = "RFS", Name = "Série RF", IsActive = true });
        var supplierId = await hub.Supplier_SaveAsync(new Supplier
        {
            Code = "F-RF", Name = "Fornecedor", VatNumber = "5" + Guid.NewGuid().ToString("N")[..8], IsActive = true,
            SupplierProductTypes = [new SupplierProductType { ProductTypeId = ProductType.PackingMaterialId }]
        });
        var draft = (await hub.DocumentStatus_GetAllAsync()).Single(s => s.Code == "draft");

        var id = await hub.Document_SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.RFId, SeriesId = seriesId, DocumentStatusId = draft.Id, Date = DateTime.Today,
            SupplierId = supplierId, DocumentLines = []
        });

        var document = await hub.Document_FindByIdAsync(id, DocumentUtil.DocumentRFIncludes);
        Assert.Equal(ProductType.PackingMaterialId, Assert.Single(document!.Supplier!.SupplierProductTypes!).ProductTypeId);
    }
}
