using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Models;
using Shared.Common.Services;
using Shared.Common.ValueObjects;
using Shared.DB.Interfaces;

namespace Erp.Tests.Data;

public class DataLayerTests
{
    [Fact]
    public async Task SavingDocumentsNumbersThemPerTypeAndSeries()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var closed = (await layer.Get<IDocumentStatusService>().FindByCodeAsync("closed"))!;
        var documents = layer.Get<IDocumentService>();

        var first = await documents.SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W1.Id!.Value, seed.ProductId, seed.Unit, 10));
        var second = await documents.SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W1.Id!.Value, seed.ProductId, seed.Unit, 4));

        var d1 = await documents.FindByIdAsync(first, ["DocumentLines", "DocumentLines.DocumentLineAllocations"]);
        var d2 = await documents.FindByIdAsync(second);
        Assert.Equal(1, d1!.Number);
        Assert.Equal(2, d2!.Number);
        Assert.Equal("SIA000001", d1.Barcode);
        Assert.Single(d1.DocumentLines!);
        Assert.Single(d1.DocumentLines![0].DocumentLineAllocations!);
        Assert.Equal(second, (await documents.GetNextAsync(DocumentType.SIId, seed.SeriesId, first))!.Id);
    }

    [Fact]
    public async Task StatusChangeAndMovementsDriveTheStockLevel()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var closed = (await layer.Get<IDocumentStatusService>().FindByCodeAsync("closed"))!;
        var documents = layer.Get<IDocumentService>();
        var inventory = layer.Get<IInventoryService>();
        var pallet = (await layer.Get<IHandlingUnitTypeService>().GetAllAsync()).First(t => t.Code == HandlingUnitType.PalletCode);

        await documents.SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W1.Id!.Value, seed.ProductId, seed.Unit, 10,
            new HandlingUnit { HandlingUnitIdentifier = "PAL0001", HandlingUnitTypeId = pallet.Id }));
        var second = await documents.SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W1.Id!.Value, seed.ProductId, seed.Unit, 4));

        async Task<decimal> At(Location location) => (await inventory.GetStockLevelsAsync(new InventoryFilter { LocationIds = [location.Id!.Value] })).Sum(l => l.Quantity);
        Assert.Equal(14m, await At(seed.W1));

        var handlingUnit = (await inventory.GetStockLevelsAsync(new InventoryFilter { LocationIds = [seed.W1.Id!.Value] })).First(l => l.HandlingUnit != null).HandlingUnit;
        Assert.Single(await documents.MoveHandlingUnitsAsync(seed.SeriesId, seed.W2.Id!.Value, [handlingUnit.Id!.Value]));
        Assert.Equal(4m, await At(seed.W1));
        Assert.Equal(10m, await At(seed.W2));

        await documents.SetDocumentStatusAsync(second, "canceled");
        Assert.Equal(0m, await At(seed.W1));
        Assert.Equal(2, (await layer.Get<IDocumentStatusChangeRepository>().GetByAsync(c => c.DocumentId, (Guid?)second)).Count);
    }

    [Fact]
    public async Task SaveManyFilterAndPaging()
    {
        using var layer = new DataLayer();
        var customers = layer.Get<ICustomerService>();
        var result = await customers.SaveManyAsync(Enumerable.Range(1, 12)
            .Select(i => new Customer { Code = $"C{i:D2}", Name = $"Cliente {i:D2}", VatNumber = $"5000000{i:D2}", IsActive = i % 2 == 0 }).ToList());

        Assert.Equal(12, result.CreatedIds.Count);
        Assert.Equal(6, (await customers.GetAllAsync(filter: new CustomerFilter { IsActive = true })).Count);
        var page = await customers.GetPaginatedAsync(2, 5);
        Assert.Equal((5, 12, 3, 2), (page.Items.Count, page.TotalItems, page.TotalPages, page.CurrentPage));
        var last = await customers.GetPaginatedAsync(-1, 5);
        Assert.Equal((3, 2), (last.CurrentPage, last.Items.Count));
    }

    [Fact]
    public async Task OrdersReportTheirFulfilment()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var documents = layer.Get<IDocumentService>();
        var customerId = await layer.Get<ICustomerService>().SaveAsync(new Customer { Code = "C1", Name = "Cliente", VatNumber = "1", IsActive = true });
        var confirmed = (await layer.Get<IDocumentStatusService>().FindByCodeAsync("confirmed"))!;
        var orderId = await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.ECId, SeriesId = seed.SeriesId, DocumentStatusId = confirmed.Id, CustomerId = customerId,
            PromisedDeliveryDate = DateTime.Today.AddDays(1),
            DocumentLines = [new DocumentLine { ProductId = seed.ProductId, UOMId = seed.Unit.Id, MainUOMId = seed.Unit.Id, Quantity = 8, MainUOMQuantity = 8, UOMToMainNumerator = 1, UOMToMainDenominator = 1 }]
        });
        var order = await documents.FindByIdAsync(orderId, ["DocumentLines"]);
        Assert.Equal(8m, Assert.Single(await documents.GetOutstandingOrderDemandAsync()).TotalQuantity);

        await documents.SaveDocumentAsync(new Document
        {
            DocumentTypeId = DocumentType.EXId, SeriesId = seed.SeriesId, OriginLocationId = seed.W2.Id, CustomerId = customerId,
            DocumentLines = [new DocumentLine { ProductId = seed.ProductId, UOMId = seed.Unit.Id, MainUOMId = seed.Unit.Id, Quantity = 3, MainUOMQuantity = 3, UOMToMainNumerator = 1, UOMToMainDenominator = 1, OriginDocumentId = orderId, OriginDocumentLineId = order!.DocumentLines![0].Id }]
        });

        Assert.Equal(3m, (await documents.GetFulfilledQuantitiesAsync([orderId]))[order.DocumentLines[0].Id!.Value]);
        Assert.Equal(FulfillmentStateCode.PartiallyFulfilled, (await documents.GetFulfilmentStatesAsync([orderId]))[orderId]);
    }

    [Fact]
    public async Task ProductionRunReplenishesAndBooksPallets()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var closed = (await layer.Get<IDocumentStatusService>().FindByCodeAsync("closed"))!;
        var inventory = layer.Get<IInventoryService>();
        var pallet = (await layer.Get<IHandlingUnitTypeService>().GetAllAsync()).First(t => t.Code == HandlingUnitType.PalletCode);
        await layer.Get<IDocumentService>().SaveDocumentAsync(DataLayer.StockIn(seed.SeriesId, closed.Id!.Value, seed.W2.Id!.Value, seed.ProductId, seed.Unit, 10,
            new HandlingUnit { HandlingUnitIdentifier = "PAL0001", HandlingUnitTypeId = pallet.Id }));

        var mainScreen = (await layer.Get<ITerminalScreenService>().GetAllAsync()).First(x => TerminalScreen.ProductionMainCodes.Contains(x.Code));
        var templateId = await layer.Get<ITerminalTemplateService>().AddAsync(new TerminalTemplate { Name = "Prod", TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = mainScreen.Id }] });
        var graderId = await layer.Get<IEggGraderService>().AddAsync(new EggGrader
        {
            Code = "G1", Name = "Grader 1", NumTracks = 2, PackingCenterLocationId = seed.Building.Id,
            EggGraderTypeId = (await layer.Get<IEggGraderTypeService>().GetAllAsync()).First().Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
        await layer.Get<ITerminalService>().AddAsync(new Terminal { Code = "T1", Name = "Terminal 1", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = templateId, EggGraderId = graderId, SeriesId = seed.SeriesId, IsActive = true, LocationId = seed.Building.Id });

        var runs = layer.Get<IProductionRunService>();
        var runId = await runs.SaveAsync(new ProductionRun { EggGraderId = graderId, OriginLocationId = seed.W1.Id, DestinationLocationId = seed.W2.Id });
        var system = await layer.Get<AppDbContext>().EggProductionSystems.FirstAsync();
        await runs.AddSupplyAsync(runId, new ProductionRunSupply { EggProductionSystemId = system.Id });
        await runs.AddProductAsync(runId, new ProductionRunProduct { ProductId = seed.ProductId, PlannedQuantity = 100, LanesStr = "", ZonesStr = "" });
        await runs.StartAllProductsAsync(runId);
        Assert.True(await runs.IsEggGraderCommittedAsync(graderId));

        var run = await runs.FindByIdAsync(runId, ["ProductionBatches", "ProductionRunProducts"]);
        var batch = Assert.Single(run!.ProductionBatches);
        await runs.ReportBoxLabeledAsync(graderId, batch.BatchCode, "5600000000017", "100000001");
        await runs.ConfirmBoxAsync(graderId, batch.BatchCode, "5600000000017", "100000001");
        var palletId = await runs.ConfirmPalletAsync(runId, batch.Id!.Value, run.ProductionRunProducts.Single().Id!.Value, 40);
        Assert.Equal(40m, (await inventory.GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [palletId] })).Sum(l => l.Quantity));

        var onW2 = (await inventory.GetStockLevelsAsync(new InventoryFilter { LocationIds = [seed.W2.Id!.Value] })).First(l => l.HandlingUnit?.HandlingUnitIdentifier == "PAL0001");
        await runs.AddReplenishmentAsync(runId, StockLevelReference.FromStockLevel(onW2), 10);
        Assert.Equal(10m, (await inventory.GetStockLevelsAsync(new InventoryFilter { LocationIds = [seed.W1.Id!.Value] })).Sum(l => l.Quantity));

        await runs.FinalizeProductionRunAsync(runId, returnAllReplenishments: true);
        Assert.Equal(0m, (await inventory.GetStockLevelsAsync(new InventoryFilter { LocationIds = [seed.W1.Id!.Value] })).Sum(l => l.Quantity));
        Assert.Equal("finished", (await runs.FindByIdAsync(runId, ["ProductionRunStatus"]))!.ProductionRunStatus!.Code);
    }

    [Fact]
    public async Task PackagingMaterialsCoverAPartialBox()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var box = new PackSpecMaterial { ProductId = seed.ProductId, Product = new Product { Id = seed.ProductId }, Quantity = 12, UOM = seed.Unit };
        var packSpecProduct = new PackSpecProduct
        {
            TotalQuantityUOM = seed.Unit,
            PackSpec = new PackSpec { PackSpecLevels = [new PackSpecLevel { LevelNumber = 1, PackSpecMaterials = [box] }] }
        };

        var materials = await layer.Get<IPackagingMaterialService>().GetPackagingMaterialStockAsync(packSpecProduct, 30, seed.W1.Id!.Value);

        Assert.Equal(3m, Assert.Single(materials).RequiredQuantity);
    }

    [Fact]
    public async Task ManualProductWithoutSupplyStillNeedsItsBomMaterials()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var system = await layer.Get<AppDbContext>().EggProductionSystems.FirstAsync();
        var sizeId = await layer.Get<IEggSizeService>().SaveAsync(new EggSize { Code = "M", Name = "Médio", MinWeight = 53, MaxWeight = 63 });
        await layer.Get<IProductService>().SaveAsync(new Product
        {
            Reference = "OC-M", Name = "Ovo Classificado M", Barcode = "", AltReference = "", GTIN = "", UOMId = seed.Unit.Id,
            ProductTypeId = ProductType.GradedEggId, StockTrackingTypeId = StockTrackingType.LotId, EggProductionSystemId = system.Id, IsActive = true,
            ProductEggSizeMappings = [new ProductEggSizeMapping { EggSizeId = sizeId }]
        });

        var material = new Product { Id = Guid.NewGuid(), Name = "Caixa", ProductType = new ProductType { Code = "packingmaterial" } };
        var run = new ProductionRunModel(new ProductionRun
        {
            OriginLocation = seed.W1,
            EggGrader = new EggGrader { NumTracks = 0, NumEggGraderLanes = 0, NumManualLanes = 1, ZoneLaneMappingStr = "" },
            ProductionRunProducts =
            [
                new ProductionRunProduct
                {
                    Id = Guid.NewGuid(), LanesStr = "1", PlannedQuantity = 10,
                    ProductionState = new ProductionState { Code = "pending" },
                    Product = new Product { Name = "Ovos M", EggProductionSystemId = system.Id, ProductEggSizeMappings = [new ProductEggSizeMapping { EggSizeId = sizeId }] },
                    BOM = new BOM { Lines = [new BOMLine { Product = material, ProductQuantity = 1 }] }
                }
            ]
        });

        var replenishments = await ActivatorUtilities.CreateInstance<ProductionReplenishmentService>(layer.Services).CalculateReplenishmentsAsync(run);

        Assert.Contains(replenishments, r => r.Product.Id == material.Id && r.IsRequired && r.Quantity == 10);
    }

    [Fact]
    public async Task RawEggProductsWithDefectLeaveOutTheCleanOnes()
    {
        using var layer = new DataLayer();
        var seed = await layer.SeedAsync();
        var system = await layer.Get<AppDbContext>().EggProductionSystems.FirstAsync();
        var dirty = await layer.Get<AppDbContext>().EggDefects.FirstAsync(d => d.Code == "dirty");
        var products = layer.Get<IProductService>();
        Product RawEgg(string reference, Guid? defectId) => new()
        {
            Reference = reference, Name = "Ovo Cru", Barcode = "", AltReference = "", GTIN = "", UOMId = seed.Unit.Id,
            ProductTypeId = ProductType.RawEggId, StockTrackingTypeId = StockTrackingType.LotId, EggProductionSystemId = system.Id, EggDefectId = defectId, IsActive = true
        };
        var dirtyId = await products.SaveAsync(RawEgg("OC-SUJO", dirty.Id));
        await products.SaveAsync(RawEgg("OC-LIMPO", null));

        var withDefect = await products.GetRawEggProductsWithDefectAsync(system.Id!.Value);

        Assert.Equal(dirtyId, Assert.Single(withDefect).Id);
    }
}
