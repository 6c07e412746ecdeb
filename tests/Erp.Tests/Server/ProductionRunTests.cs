/*
 * Drives a production run on the server up to its first batch, then checks two things the started
 * run produces. A helper creates, under one random tag, a series, packing centre, warehouse,
 * packed-egg product, grader, production template and terminal, and producer site, then adds
 * supply and a product, starts the run and returns its single batch. One test sets the company's
 * GS1 prefix and preprints three boxes, expecting SSCC handling units without stock; the other
 * checks that the batch's trade lot code matches what the terminal's algorithm gives.
 */
using Shared.Common.Algorithms;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.Registries;
using Shared.Common.ValueObjects;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class ProductionRunTests(ServerFixture server)
{
    /// <summary>
    /// GTIN of the run's product, passed again when preprinting boxes.
    /// </summary>
    private const string Gtin = "5600000000017";

    /// <summary>
    /// A started run of a new grader whose main production terminal has the algorithm key, fed by a
    /// producer site of the free-range system; its one batch.
    /// </summary>
    private async Task<(Guid RunId, ProductionBatch Batch, string ProducerCode)> StartRunAsync(string algorithmKey)
    {
        var hub = server.Hub;
        // Six uppercase hex characters appended to every code, so each call builds its own set of
        // rows.
        var tag = Guid.NewGuid().ToString("N")[..6].ToUpperInvariant();
        var seriesId = await hub.Series_AddAsync(new Series { Code = "R" + tag, Name = "Série", IsActive = true });
        var portugal = await hub.Country_FindByIso2Async("PT");
        var centreId = await hub.Location_AddAsync(new Location { Code = "C" + tag, Name = "Centro", TypeId = LocationType.PackingCentreId, CountryId = portugal!.Id, IsActive = true });
        var warehouseId = await hub.Location_AddAsync(new Location { Code = "W" + tag, Name = "Armazém", TypeId = LocationType.WarehouseId, ParentId = centreId, IsActive = true });
        var productId = await hub.Product_AddAsync(new Product
        {
            Reference = "P" + tag, Name = "Ovos 12", GTIN = Gtin, Barcode = "", AltReference = "", UOMId = UOM.BaseUnitId,
            ProductTypeId = ProductType.PackagedEggId, StockTrackingTypeId = StockTrackingType.LotId, IsActive = true
        });
        var graderId = await hub.EggGrader_AddAsync(new EggGrader
        {
            Code = "G" + tag, Name = "Classificadora", NumTracks = 2, PackingCenterLocationId = centreId,
            EggGraderTypeId = (await hub.EggGraderType_GetAllAsync())[0].Id, ImportPath = "", ExportPath = "", ZoneLaneMappingStr = ""
        });
        // The terminal gets a template holding a production main screen and is tied to the grader,
        // centre and series; it carries the algorithm key that names the batch's trade lot.
        var mainScreen = (await hub.TerminalScreen_GetAllAsync()).First(s => TerminalScreen.ProductionMainCodes.Contains(s.Code));
        var templateId = await hub.TerminalTemplate_AddAsync(new TerminalTemplate { Name = "Produção " + tag, TerminalTemplateScreens = [new TerminalTemplateScreen { TerminalScreenId = mainScreen.Id }] });
        await hub.Terminal_AddAsync(new Terminal
        {
            Code = "T" + tag, Name = "Produção", TerminalTypeId = TerminalType.FixedId, TerminalTemplateId = templateId, EggGraderId = graderId,
            SeriesId = seriesId, LocationId = centreId, IsActive = true, TradeLotCodeAlgorithmKey = algorithmKey
        });
        // The producer code is 1, PT and the tag; the site belongs to the production system whose
        // Code is 1.
        var producerCode = "1PT" + tag;
        var system = (await hub.EggProductionSystem_GetAllAsync()).Single(s => s.Code == 1);
        var siteId = await hub.EggProducerSite_SaveAsync(new EggProducerSite { Code = producerCode, EggProductionSystemId = system.Id, IsActive = true });

        var runId = await hub.ProductionRun_SaveAsync(new ProductionRun { EggGraderId = graderId, OriginLocationId = warehouseId, DestinationLocationId = warehouseId });
        await hub.ProductionRun_AddSupplyAsync(runId, new ProductionRunSupply { EggProducerSiteId = siteId });
        await hub.ProductionRun_AddProductAsync(runId, new ProductionRunProduct { ProductId = productId, PlannedQuantity = 100, LanesStr = "", ZonesStr = "" });
        // Starting the products creates the batch; the run is reloaded with its batches, and
        // Single fails unless exactly one exists.
        await hub.ProductionRun_StartAllProductsAsync(runId);
        var run = await hub.ProductionRun_FindByIdAsync(runId, [nameof(ProductionRun.ProductionBatches)]);
        return (runId, Assert.Single(run!.ProductionBatches), producerCode);
    }

    // pre-printed boxes are handling units with an SSCC of the company's GS1 prefix, and no stock
    [Fact]
    public async Task Preprinted_boxes_are_handling_units_with_an_sscc_and_no_stock()
    {
        var hub = server.Hub;
        await hub.Company_UpdateAsync(new Company { Name = "Empresa", VatNumber = "500000000", GS1Prefix = "56012345" });
        // An empty algorithm key, as this test does not look at the trade lot.
        var (runId, batch, _) = await StartRunAsync(string.Empty);

        var codes = await hub.ProductionRun_PreprintBoxesAsync(runId, batch.Id!.Value, Gtin, 3);

        // Each SSCC is extension digit 0, prefix 56012345, an 8-digit serial 1, 2, 3 and the GS1
        // mod-10 check digit: for serial 1 the weighted sum is 59, giving 1, and serials 2 and 3
        // give 8 and 5.
        Assert.Equal(["056012345000000011", "056012345000000028", "056012345000000035"], codes);
        foreach (var code in codes)
        {
            var handlingUnit = await hub.HandlingUnit_FindByLabelCodeAsync(code);
            Assert.Equal(HandlingUnitIdentifierScheme.Sscc, handlingUnit!.HandlingUnitIdentifierScheme);
            // A stock query filtered to the handling unit must be empty: preprinting records the
            // box, not stock in it.
            Assert.Empty(await hub.Inventory_GetStockLevelsAsync(new InventoryFilter { HandlingUnitIds = [handlingUnit.Id!.Value] }));
        }
    }

    // the main production terminal's trade lot code algorithm names a new batch's trade lot
    [Fact]
    public async Task A_new_batch_takes_the_trade_lot_code_of_the_main_production_terminals_algorithm()
    {
        var algorithm = new TradeLotCodeAlgorithmRegistry().GetAll().Single(a => a is CountrySystemDateTradeLotCodeAlgorithm);

        var (_, batch, producerCode) = await StartRunAsync(algorithm.Key);

        // The expected code is computed locally by the same algorithm from today's date and the
        // run's producer code.
        var expected = await algorithm.GenerateAsync(new TradeLotContext { ProductionDate = DateTime.Today, EggProducerCode = producerCode });
        // Pins the format: country PT, system 1, then the date as yyMMdd.
        Assert.StartsWith($"PT-1-{DateTime.Today:yyMMdd}-", expected);
        Assert.Equal(expected, batch.TradeLotCode);
    }
}
