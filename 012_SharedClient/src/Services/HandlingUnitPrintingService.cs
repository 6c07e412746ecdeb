/*
 * Builds pallet labels for handling units and sends them to a printer. PrintPalletLabels loads the
 * stock lines of the requested units and maps each unit to its origin document. It fetches those
 * documents in one query with the print includes. For each unit that has both stock and a
 * document, it calls MakeHandlingUnitPrintDto, which flattens the unit, the document header and
 * the stock lines into print DTOs. The DTOs and the company record then go to the report manager
 * under the resource names the report reads.
 */
using System.Collections;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Filters;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.Common.ValueObjects;
using Shared.DI.Infrastructure;
using Reporting.Interfaces;

namespace Shared.Client.Services;

public class HandlingUnitPrintingService
{
    /// <summary>
    /// Injected dependencies are only read after construction; the report manager is not among them
    /// and is fetched from the service locator at print time instead.
    /// </summary>
    private readonly ICompanyService _companyService;
    private readonly IDocumentService _documentService;
    private readonly IHandlingUnitService _handlingUnitService;
    private readonly IInventoryService _inventoryService;
    private readonly IReportFileService _reportFileService;

    public HandlingUnitPrintingService(
        ICompanyService companyService,
        IDocumentService documentService,
        IHandlingUnitService handlingUnitService,
        IInventoryService inventoryService,
        IReportFileService reportFileService
    )
    {
        _companyService = companyService;
        _documentService = documentService;
        _handlingUnitService = handlingUnitService;
        _inventoryService = inventoryService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// Maps one handling unit, its stock lines and its origin document into a single label DTO.
    /// Optional relations (document type, customer, supplier, parent locations, lot, packaging,
    /// grade) fall back to empty strings or zero, so their absence yields blank fields rather than
    /// nulls in the label.
    /// </summary>
    public HandlingUnitPrintDto MakeHandlingUnitPrintDto(HandlingUnit handlingUnit, List<StockLevel> stockLevels, Document document)
    {
        // Each location carries one parent level only, since the parent's own Parent is null.
        // Location names and addresses come from the document's own fields, while parent data and
        // customer and supplier codes and VAT numbers come from related entities. The carrier gets
        // only a name; its code and VAT number are always empty.
        var dto = new HandlingUnitPrintDto
        {
            HandlingUnitIdentifier = handlingUnit.HandlingUnitIdentifier,
            SeriesCode = handlingUnit.SeriesCode,
            HandlingUnitProducts = [],
            OriginDocument = new DocumentHeaderPrintDto
            {
                DocumentTypeCode = document.DocumentType?.Code ?? string.Empty,
                SeriesCode = document.SeriesCode,
                Number = document.Number,
                DocumentStatusCode = document.DocumentStatus.Code,
                Date = document.Date,
                DispatchDate = document.DispatchDate,
                Barcode = document.Barcode,
                SupplierDocumentReference = document.SupplierDocumentReference,
                CustomerDocumentReference = document.CustomerDocumentReference,

                OriginLocation = new LocationPrintDto
                {
                    Name = document.OriginLocationName,
                    Address = new AddressPrintDto
                    {
                        Street = document.OriginLocationAddress,
                        City = document.OriginLocationCity,
                        PostalCode = document.OriginLocationPostalCode,
                        CountryName = document.OriginLocationCountryName
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = document.OriginLocation?.Parent?.Name ?? string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = document.OriginLocation?.Parent?.Address ?? string.Empty,
                            City = document.OriginLocation?.Parent?.City ?? string.Empty,
                            PostalCode = document.OriginLocation?.Parent?.PostalCode ?? string.Empty,
                            CountryName = document.OriginLocation?.Parent?.Country?.Name ?? string.Empty,
                        },
                        Parent = null
                    }
                },
                DestinationLocation = new LocationPrintDto
                {
                    Name = document.DestinationLocationName,
                    Address = new AddressPrintDto
                    {
                        Street = document.DestinationLocationAddress,
                        City = document.DestinationLocationCity,
                        PostalCode = document.DestinationLocationPostalCode,
                        CountryName = document.DestinationLocationCountryName
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = document.DestinationLocation?.Parent?.Name ?? string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = document.DestinationLocation?.Parent?.Address ?? string.Empty,
                            City = document.DestinationLocation?.Parent?.City ?? string.Empty,
                            PostalCode = document.DestinationLocation?.Parent?.PostalCode ?? string.Empty,
                            CountryName = document.DestinationLocation?.Parent?.Country?.Name ?? string.Empty,
                        },
                        Parent = null
                    }
                },
                Customer = new CustomerPrintDto
                {
                    Code = document.Customer?.Code ?? string.Empty,
                    Name = document.CustomerName,
                    VatNumber = document.Customer?.VatNumber ?? string.Empty
                },
                Supplier = new SupplierPrintDto
                {
                    Code = document.Supplier?.Code ?? string.Empty,
                    Name = document.SupplierName,
                    VatNumber = document.Supplier?.VatNumber ?? string.Empty
                },
                DeliveryAddress = new AddressPrintDto
                {
                    Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                    City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                    PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                    CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty,
                },
                Driver = new DriverPrintDto
                {
                    Name = document.DriverName,
                },
                Vehicle = new VehiclePrintDto
                {
                    Model = document.VehicleModel,
                    LicensePlate = document.VehicleLicensePlate,
                },
                Carrier = new CarrierPrintDto
                {
                    Code = string.Empty,
                    Name = document.CarrierName,
                    VatNumber = string.Empty,
                },
            },
        };

        //converter de StockLevel para HandlingUnitProductPrintDto
        foreach (var stockLevel in stockLevels)
        {
            // realQuantity starts in the stock line's unit, and uom tracks which unit the quantity
            // is expressed in after any conversion below.
            var realQuantity = stockLevel.Quantity;
            var uom = stockLevel.UOM;
            //Se o produto tiver unidade operacional, converter a quantidade para essa unidade
            if (stockLevel.Product.OperationalUOMId != null)
            {
                // First requires the product's ProductUoms to contain an entry for the operational
                // unit; if none matches, First throws InvalidOperationException and the whole
                // print call fails.
                var operationalUom = stockLevel.Product.ProductUoms.First(
                        x =>
                            x.UOMId == stockLevel.Product.OperationalUOMId
                    );
                uom = operationalUom.UOM;
                // The quantity is divided by the factor to express it in the operational unit,
                // e.g. a stock quantity of 120 with ToBaseFactor 12 becomes 10.
                realQuantity /= operationalUom.ToBaseFactor;
            }

            // Quantity counts packages: realQuantity divided by the packaging quantity, e.g. 10
            // units in packages of 5 gives 2. Without packaging the divisor is 1, so Quantity
            // equals ContainedQuantity. The Uom factor is set to 1, while ContainedQuantity is
            // already expressed in uom.
            var dtoItem = new HandlingUnitProductPrintDto
            {
                Product = new ProductPrintDto
                {
                    Reference = stockLevel.Product.Reference ?? string.Empty,
                    Name = stockLevel.Product.Name ?? string.Empty,
                    Barcode = string.Empty,
                    EggGradeCode = stockLevel.Product?.EggGrade?.Code ?? string.Empty,
                    EggProductionSystemName = stockLevel.Product?.EggProductionSystem?.Name ?? string.Empty
                },
                ProductPackaging = new ProductPackagingPrintDto
                {
                    Name = stockLevel.ProductPackaging?.Name ?? string.Empty,
                    Quantity = stockLevel.ProductPackaging?.Quantity ?? 0,
                    Gtin = stockLevel.ProductPackaging?.GTIN ?? string.Empty,
                    AltReference = stockLevel.ProductPackaging?.AltReference ?? string.Empty,
                },
                Quantity = realQuantity / (stockLevel.ProductPackaging?.Quantity ?? 1),
                ContainedQuantity = realQuantity,
                Uom = new UomPrintDto
                {
                    Name = uom?.Name ?? string.Empty,
                    Abbreviation = uom?.Abbreviation ?? string.Empty,
                    Factor = 1
                },
                Lot = new LotPrintDto
                {
                    Code = stockLevel.Lot?.Code ?? string.Empty,
                    TradeLotCode = stockLevel.Lot?.TradeLot?.Code ?? string.Empty,
                    LayDate = stockLevel.Lot?.LayDate,
                    EggProducerCode = stockLevel.Lot?.EggProducerCode ?? string.Empty,
                    BestBeforeDate = stockLevel.Lot?.BestBeforeDate,
                    EggProductionSystemName = stockLevel.Lot?.EggProductionSystem?.Name ?? string.Empty
                }
            };
            dto.HandlingUnitProducts.Add(dtoItem);
        }

        return dto;
    }

    /// <summary>
    /// Prints one label per handling unit that has stock lines and a resolvable origin document;
    /// units lacking either are skipped without error. Printer, report id and copy count pass
    /// straight through to the report lookup and the report manager.
    /// </summary>
    public async Task PrintPalletLabels(List<Guid> handlingUnitIds, string printer, string reportId, int numCopies)
    {
        var inventoryFilter = new InventoryFilter { HandlingUnitIds = handlingUnitIds };

        //Obter stock de cada HU
        List<StockLevel> allStockLevels = await _inventoryService.GetStockLevelsAsync(inventoryFilter);
        // Groups stock lines by handling unit id and keys the result with the first line's
        // HandlingUnit instance, which becomes the entity passed to MakeHandlingUnitPrintDto. Each
        // handling unit must have Id set, or Value throws.
        var stockLevelsByHandlingUnit = allStockLevels
            .GroupBy(l => l.HandlingUnit.Id!.Value)
            .ToDictionary(g => g.First().HandlingUnit, g => g.ToList());

        //obter origin document e criar map dos documentos por hu.id
        var originDocumentIdMap = await _handlingUnitService.GetOriginDocumentMapAsync(handlingUnitIds);

        // The map's keys are handling unit ids and its values document ids; Distinct keeps a
        // document shared by several units to a single id in the filter.
        var originDocuments = await _documentService.GetAllAsync(null, new DocumentFilter { Ids = [.. originDocumentIdMap.Values.Distinct()] }, DocumentUtil.PrintIncludes, false);

        // ToDictionary throws if the query returns two documents with the same id.
        var originDocumentsById = originDocuments.ToDictionary(d => d.Id!.Value);

        // Joins the two maps into handling unit id to document, dropping units whose document the
        // query did not return, so the later lookup by unit id cannot miss.
        Dictionary<Guid, Document> originDocumentMap = originDocumentIdMap
            .Where(kvp => originDocumentsById.ContainsKey(kvp.Value))
            .ToDictionary(kvp => kvp.Key, kvp => originDocumentsById[kvp.Value]);

        //Obter o relatório
        var report = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception("Relatório " + reportId + " não encontrado");

        //Criar Dtos de impressão
        var dtos = stockLevelsByHandlingUnit
            .Where(kvp => originDocumentMap.ContainsKey(kvp.Key.Id!.Value))
            .Select(kvp => this.MakeHandlingUnitPrintDto(kvp.Key, kvp.Value, originDocumentMap[kvp.Key.Id!.Value])!).ToList();

        // The report is looked up before this check, so a missing report throws even when nothing
        // would be printed. With no labels the method returns without touching the report manager
        // or the company service.
        if (dtos.Count == 0)
            return;

        //Obter o gestor de relatório e chamar função da impressão
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
        var company = await _companyService.GetAsync();
        // Company and PalletLabel are the resource names the report binds to; the company is
        // wrapped in a one-element array because every resource must be an IEnumerable.
        var reportResources = new Dictionary<string, IEnumerable>
        {
            { "Company", new[] { company } },
            { "PalletLabel", dtos }
        };

        await reportManager.Print(report, printer, numCopies, reportResources);
    }
}
