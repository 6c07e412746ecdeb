/*
 * Builds print data for warehouse documents and offline shipments and sends it to a report
 * printer. Each document or shipment print method loads its source record and a report file,
 * throwing when either is not found. It then resolves an IReportManager from the service locator,
 * fetches the company and passes a dictionary of named collections to reportManager.Print. The two
 * private MakeDocumentPrintDto overloads flatten a Document or an OfflineShipment into the same
 * DocumentPrintDto shape. They group line allocations into handling unit DTOs by identifier and
 * convert allocation quantities to the product's operational unit where one is set. The pallet
 * label methods reuse that grouping, print only the handling units and can filter them by
 * identifier.
 */
using QR;
using Reporting.Interfaces;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.Common.Util;
using Shared.DI.Infrastructure;
using Shared.QR;

namespace Shared.Client.Services
{
    /// <summary>
    /// The four services are injected, but IReportManager is resolved from ServiceLocator inside
    /// each print method. It is only fetched once the source record and report file have been
    /// found.
    /// </summary>
    public class DocumentPrintingService(
        ICompanyService companyService,
        IDocumentService documentService,
        IOfflineShipmentService offlineShipmentService,
        IReportFileService reportFileService)
    {
        /// <summary>
        /// The constructor parameters are copied into readonly fields, and only these fields are
        /// used below.
        /// </summary>
        private readonly ICompanyService _companyService = companyService;
        private readonly IDocumentService _documentService = documentService;
        private readonly IOfflineShipmentService _offlineShipmentService = offlineShipmentService;
        private readonly IReportFileService _reportFileService = reportFileService;

        /// <summary>
        /// Loads the document with the DocumentUtil.PrintIncludes include set. The result may be
        /// null, so both callers follow it with ?? throw. MakeDocumentPrintDto reads many
        /// navigation properties from it and guards most of them with ?. and empty-string
        /// fallbacks.
        /// </summary>
        private async Task<Document> FindDocument(Guid documentId) =>
            await _documentService.FindByIdAsync(documentId, DocumentUtil.PrintIncludes);

        /// <summary>
        /// Converts a Document into the shape the reports read. It first fills the header, then
        /// walks every line allocation to build the grouped handling unit list, then builds the
        /// per-line DTOs, and only then attaches the grouped list. Both handling unit collections
        /// point back at the same documentDto through OriginDocument, so the resulting object graph
        /// is cyclic.
        /// </summary>
        private static DocumentPrintDto MakeDocumentPrintDto(Document document)
        {
            // Replaces a null line collection with an empty one on the entity itself, so the
            // foreach and the later Select both work. A document with no lines prints a header
            // with no lines and no handling units.
            document.DocumentLines ??= [];

            // Names and addresses of the origin and destination, the customer name, the supplier
            // name, the driver, the vehicle and the carrier name come from fields stored on the
            // document. Customer and supplier codes, VAT numbers and the parent locations come
            // from navigation properties. Parent locations go only one level up, with their own
            // Parent left null. Carrier code and VAT are always empty.
            var documentDto = new DocumentPrintDto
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
                            CountryName = document.OriginLocation?.Parent?.Country?.Name ?? string.Empty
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
                            CountryName = document.DestinationLocation?.Parent?.Country?.Name ?? string.Empty
                        },
                        Parent = null
                    }
                },
                Customer = new CustomerPrintDto
                {
                    Code = document.Customer?.Code ?? string.Empty,
                    Name = document.CustomerName,
                    VatNumber = document.Customer?.VatNumber ?? string.Empty,
                },
                Supplier = new SupplierPrintDto
                {
                    Code = document.Supplier?.Code ?? string.Empty,
                    Name = document.SupplierName,
                    VatNumber = document.Supplier?.VatNumber ?? string.Empty,
                },
                DeliveryAddress = new AddressPrintDto
                {
                    Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                    City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                    PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                    CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty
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
                DocumentLines = [],
                HandlingUnits = [],
            };

            // Collects one DTO per distinct handling unit identifier, kept in the order each
            // identifier is first met across lines and allocations. Each DTO accumulates product
            // entries from every allocation that targets it, so one pallet can hold products from
            // several lines.
            var handlingUnits = new List<HandlingUnitPrintDto>();

            // The outer loop order matters: it fixes both the order of handling units and the
            // order of products inside each unit.
            foreach (var line in document.DocumentLines)
            {
                // This also writes an empty list back to the line when it was null, so the
                // per-line Select further down never sees null here.
                line.DocumentLineAllocations ??= [];
                // Every allocation of a line is visited, but only those with a destination
                // handling unit add anything.
                foreach (var documentLineAllocation in line.DocumentLineAllocations)
                {
                    // Allocations with no destination handling unit are skipped. They still count
                    // toward the line's Quantity, but appear under no pallet.
                    if (documentLineAllocation.DestinationHandlingUnit is HandlingUnit handlingUnit)
                    {
                        // Deduplicates by HandlingUnitIdentifier, not by entity reference. Two
                        // allocations pointing at different HandlingUnit objects with the same
                        // identifier share one DTO. The SeriesCode is taken from the first one
                        // met.
                        if (!handlingUnits.Any(hu => hu.HandlingUnitIdentifier == handlingUnit.HandlingUnitIdentifier))
                        {
                            // Products start empty and are filled by the loop; OriginDocument
                            // links each unit back to the header DTO for label reports.
                            handlingUnits.Add(new HandlingUnitPrintDto
                            {
                                HandlingUnitIdentifier = handlingUnit.HandlingUnitIdentifier,
                                SeriesCode = handlingUnit.SeriesCode,
                                HandlingUnitProducts = [],
                                OriginDocument = documentDto,
                            });
                        }

                        // Looks the unit up again by identifier so the same code path serves both
                        // newly added and existing units. Each lookup is a linear scan of the list
                        // built so far.
                        var printDtoHandlingUnit = handlingUnits.First(hu => hu.HandlingUnitIdentifier == handlingUnit.HandlingUnitIdentifier);

                        // Starts from the allocation's quantity in its main unit; this is what
                        // gets printed unless the product defines an operational unit.
                        var quantity = documentLineAllocation.MainUOMQuantity;
                        // The main unit may be null here; the Uom DTO below falls back to empty
                        // name and abbreviation in that case.
                        var uom = documentLineAllocation.MainUOM;

                        // convert to packagin uom
                        // try, only if a product operational factor exists
                        if (documentLineAllocation.Product.OperationalUOMId.HasValue)
                        {
                            // First throws if the product's ProductUoms holds no entry whose UOMId
                            // equals OperationalUOMId. It also relies on Product and ProductUoms
                            // being loaded on the allocation.
                            var opUom = documentLineAllocation.Product.ProductUoms.First(x => x.UOMId == documentLineAllocation.Product.OperationalUOMId);
                            // From here on the printed unit name and abbreviation are those of the
                            // operational unit.
                            uom = opUom.UOM;
                            // For example, a MainUOMQuantity of 360 with a ToBaseFactor of 12
                            // gives 30 in the operational unit.
                            quantity = quantity / opUom.ToBaseFactor;
                        }

                        // Product details come from the line's product, while the unit conversion
                        // above uses the allocation's product. ContainedQuantity is the converted
                        // quantity, and Quantity divides it by the packaging quantity. With 30
                        // converted units and a packaging Quantity of 6, Quantity is 5 and
                        // ContainedQuantity is 30. With no packaging the divisor is 1, so both
                        // equal 30 and the packaging DTO shows quantity 0. Uom.Factor is fixed at
                        // 1 because the quantity is already expressed in that unit.
                        printDtoHandlingUnit.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                        {
                            Product = new ProductPrintDto
                            {
                                Reference = line.Product?.Reference ?? string.Empty,
                                Name = line.Product?.Name ?? string.Empty,
                                Barcode = string.Empty,
                                EggGradeCode = line.Product?.EggGrade?.Code ?? string.Empty,
                                EggProductionSystemName = line.Product?.EggProductionSystem?.Name ?? string.Empty,
                            },
                            ProductPackaging = new ProductPackagingPrintDto
                            {
                                Name = documentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                                Quantity = documentLineAllocation.ProductPackaging?.Quantity ?? 0,
                                Gtin = documentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                                AltReference = documentLineAllocation.ProductPackaging?.AltReference ?? string.Empty,
                            },
                            Quantity = quantity / (documentLineAllocation.ProductPackaging?.Quantity ?? 1),
                            ContainedQuantity = quantity,
                            Uom = new UomPrintDto
                            {
                                Name = uom?.Name ?? string.Empty,
                                Abbreviation = uom?.Abbreviation ?? string.Empty,
                                Factor = 1,
                            },
                            Lot = new LotPrintDto
                            {
                                Code = documentLineAllocation.Lot?.Code ?? string.Empty,
                                TradeLotCode = documentLineAllocation.Lot?.TradeLot?.Code ?? string.Empty,
                                LayDate = documentLineAllocation.Lot?.LayDate,
                                EggProducerCode = documentLineAllocation.Lot?.EggProducerCode ?? string.Empty,
                                BestBeforeDate = documentLineAllocation.Lot?.BestBeforeDate,
                                EggProductionSystemName = documentLineAllocation.Lot?.EggProductionSystem?.Name ?? string.Empty,
                            }
                        });
                    }
                }
            }

            // IMPORTANT: get handlingUnits from document lines, not documentDto.HandlingUnits
            documentDto.DocumentLines = document.DocumentLines.Select(dl =>
                    new DocumentLinePrintDto
                    {
                        Description = dl.Description,
                        Product = new ProductPrintDto
                        {
                            Reference = dl.ProductReference,
                            Name = dl.Description,
                            Barcode = string.Empty,
                            EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                            EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty,
                        },
                        Uom = new UomPrintDto
                        {
                            Name = dl.UOMName,
                            Abbreviation = dl.UOMAbbreviation,
                            Factor = dl.UOM.Factor,
                        },
                        Quantity = dl.Quantity,
                        HandlingUnits = (dl.DocumentLineAllocations ?? [])
                            .Where(dla => dla.DestinationHandlingUnit != null)
                            .Select(dla => new HandlingUnitPrintDto
                            {
                                HandlingUnitIdentifier = dla.DestinationHandlingUnit!.HandlingUnitIdentifier,
                                SeriesCode = dla.DestinationHandlingUnit.SeriesCode,
                                HandlingUnitProducts = [],
                                OriginDocument = documentDto,
                            })
                            .ToList(),
                    }
                ).ToList();

            // The per-line DocumentLines built just above hold separate handling unit DTOs with
            // empty product lists. There is one per allocation with a destination unit, so an
            // identifier can repeat within a line. The product-filled units exist only in this
            // grouped list, which is what the pallet label methods print. Line product reference
            // and name come from the line's stored ProductReference and Description, and the line
            // Uom factor from dl.UOM.Factor.
            documentDto.HandlingUnits = handlingUnits;

            // The returned DTO is self-contained, but the source document's null line and
            // allocation collections have been replaced with empty lists.
            return documentDto;
        }

        /// <summary>
        /// Same conversion as the Document overload, producing the same DTO shape from an offline
        /// shipment. Shipments carry less data, so many fields are fixed empty values. Handling
        /// units are identified by a plain string on each allocation rather than by a linked
        /// entity.
        /// </summary>
        private static DocumentPrintDto MakeDocumentPrintDto(OfflineShipment offlineShipment)
        {
            // Same null-to-empty replacement as for documents, and it is also written back onto
            // the shipment entity.
            offlineShipment.OfflineShipmentLines ??= [];

            // The type code is the fixed string "EO", and the status code is
            // OfflineShipmentStatusCode turned into text with ToString. Series, dispatch date and
            // supplier reference are empty. Origin name and address are read from the
            // OriginLocation navigation property rather than stored fields. Destination, supplier,
            // driver and vehicle are all empty strings. Only the carrier name is filled.
            var documentDto = new DocumentPrintDto
            {
                DocumentTypeCode = "EO",
                SeriesCode = string.Empty,
                Number = offlineShipment.Number,
                DocumentStatusCode = offlineShipment.OfflineShipmentStatusCode.ToString(),
                Date = offlineShipment.Date,
                DispatchDate = null,
                Barcode = offlineShipment.Barcode,
                SupplierDocumentReference = string.Empty,
                CustomerDocumentReference = offlineShipment.CustomerDocumentReference,
                OriginLocation = new LocationPrintDto
                {
                    Name = offlineShipment.OriginLocation?.Name ?? string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = offlineShipment.OriginLocation?.Address ?? string.Empty,
                        City = offlineShipment.OriginLocation?.City ?? string.Empty,
                        PostalCode = offlineShipment.OriginLocation?.PostalCode ?? string.Empty,
                        CountryName = offlineShipment.OriginLocation?.Country?.Name ?? string.Empty
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = offlineShipment.OriginLocation?.Parent?.Name ?? string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = offlineShipment.OriginLocation?.Parent?.Address ?? string.Empty,
                            City = offlineShipment.OriginLocation?.Parent?.City ?? string.Empty,
                            PostalCode = offlineShipment.OriginLocation?.Parent?.PostalCode ?? string.Empty,
                            CountryName = offlineShipment.OriginLocation?.Parent?.Country?.Name ?? string.Empty
                        },
                        Parent = null
                    }
                },
                DestinationLocation = new LocationPrintDto
                {
                    Name = string.Empty,
                    Address = new AddressPrintDto
                    {
                        Street = string.Empty,
                        City = string.Empty,
                        PostalCode = string.Empty,
                        CountryName = string.Empty
                    },
                    Parent = new LocationPrintDto
                    {
                        Name = string.Empty,
                        Address = new AddressPrintDto
                        {
                            Street = string.Empty,
                            City = string.Empty,
                            PostalCode = string.Empty,
                            CountryName = string.Empty
                        },
                        Parent = null
                    }
                },
                Customer = new CustomerPrintDto
                {
                    Code = offlineShipment.Customer?.Code ?? string.Empty,
                    Name = offlineShipment.Customer?.Name ?? string.Empty,
                    VatNumber = offlineShipment.Customer?.VatNumber ?? string.Empty,
                },
                Supplier = new SupplierPrintDto
                {
                    Code = string.Empty,
                    Name = string.Empty,
                    VatNumber = string.Empty,
                },
                DeliveryAddress = new AddressPrintDto
                {
                    Street = offlineShipment.DeliveryCustomerAddress?.Address ?? string.Empty,
                    City = offlineShipment.DeliveryCustomerAddress?.City ?? string.Empty,
                    PostalCode = offlineShipment.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                    CountryName = offlineShipment.DeliveryCustomerAddress?.Country.Name ?? string.Empty
                },
                Driver = new DriverPrintDto
                {
                    Name = string.Empty,
                },
                Vehicle = new VehiclePrintDto
                {
                    Model = string.Empty,
                    LicensePlate = string.Empty,
                },
                Carrier = new CarrierPrintDto
                {
                    Code = string.Empty,
                    Name = offlineShipment.Carrier?.Name ?? string.Empty,
                    VatNumber = string.Empty,
                },
                DocumentLines = [],
                HandlingUnits = [],
            };

            // Groups allocations by identifier string in first-seen order, as in the Document
            // overload.
            var handlingUnits = new List<HandlingUnitPrintDto>();

            // Line and allocation order decide the order of units and of products within each
            // unit.
            foreach (var line in offlineShipment.OfflineShipmentLines)
            {
                // Writes an empty list back to the line when it was null, which the per-line
                // Select below also guards against.
                line.OfflineShipmentLineAllocations ??= [];
                // The loop variable reuses the Document overload's name but holds an offline
                // shipment line allocation.
                foreach (var documentLineAllocation in line.OfflineShipmentLineAllocations)
                {
                    // Null, empty or whitespace identifiers are skipped. Other identifiers are
                    // compared by exact string equality, so values differing in case or spacing
                    // form separate units.
                    if (!string.IsNullOrWhiteSpace(documentLineAllocation.HandlingUnitIdentifier))
                    {
                        // New units get an empty SeriesCode because an offline allocation carries
                        // only the identifier.
                        if (!handlingUnits.Any(hu => hu.HandlingUnitIdentifier == documentLineAllocation.HandlingUnitIdentifier))
                        {
                            // As in the Document overload, each unit links back to the shared
                            // header DTO through OriginDocument.
                            handlingUnits.Add(new HandlingUnitPrintDto
                            {
                                HandlingUnitIdentifier = documentLineAllocation.HandlingUnitIdentifier,
                                SeriesCode = string.Empty,
                                HandlingUnitProducts = [],
                                OriginDocument = documentDto,
                            });
                        }

                        // Fetches the unit just added or the one created by an earlier allocation
                        // with the same identifier.
                        var printDtoHandlingUnit = handlingUnits.First(hu => hu.HandlingUnitIdentifier == documentLineAllocation.HandlingUnitIdentifier);

                        // Quantity starts in the allocation's main unit before any conversion.
                        var quantity = documentLineAllocation.MainUOMQuantity;
                        // The main unit may be null here, which the Uom DTO below handles with
                        // empty strings.
                        var uom = documentLineAllocation.MainUOM;

                        // convert to packagin uom
                        // try, only if a product operational factor exists
                        if (documentLineAllocation.Product.OperationalUOMId.HasValue)
                        {
                            // First throws if no ProductUom matches the operational unit id, as in
                            // the Document overload.
                            var opUom = documentLineAllocation.Product.ProductUoms.First(x => x.UOMId == documentLineAllocation.Product.OperationalUOMId);
                            // The printed unit switches to the operational unit when one is
                            // defined.
                            uom = opUom.UOM;
                            // Converts by dividing by ToBaseFactor, so 360 with a factor of 12
                            // becomes 30.
                            quantity = quantity / opUom.ToBaseFactor;
                        }

                        // Quantity and ContainedQuantity follow the same arithmetic as the
                        // Document overload. LotCode fills both the lot code and the trade lot
                        // code. Lay date, producer code and production system are blank, and only
                        // BestBeforeDate comes from the allocation.
                        printDtoHandlingUnit.HandlingUnitProducts.Add(new HandlingUnitProductPrintDto
                        {
                            Product = new ProductPrintDto
                            {
                                Reference = line.Product?.Reference ?? string.Empty,
                                Name = line.Product?.Name ?? string.Empty,
                                Barcode = string.Empty,
                                EggGradeCode = line.Product?.EggGrade?.Code ?? string.Empty,
                                EggProductionSystemName = line.Product?.EggProductionSystem?.Name ?? string.Empty,
                            },
                            ProductPackaging = new ProductPackagingPrintDto
                            {
                                Name = documentLineAllocation.ProductPackaging?.Name ?? string.Empty,
                                Quantity = documentLineAllocation.ProductPackaging?.Quantity ?? 0,
                                Gtin = documentLineAllocation.ProductPackaging?.GTIN ?? string.Empty,
                                AltReference = documentLineAllocation.ProductPackaging?.AltReference ?? string.Empty,
                            },
                            Quantity = quantity / (documentLineAllocation.ProductPackaging?.Quantity ?? 1),
                            ContainedQuantity = quantity,
                            Uom = new UomPrintDto
                            {
                                Name = uom?.Name ?? string.Empty,
                                Abbreviation = uom?.Abbreviation ?? string.Empty,
                                Factor = 1,
                            },
                            Lot = new LotPrintDto
                            {
                                Code = documentLineAllocation.LotCode ?? string.Empty,
                                TradeLotCode = documentLineAllocation.LotCode ?? string.Empty,
                                LayDate = null,
                                EggProducerCode = string.Empty,
                                BestBeforeDate = documentLineAllocation.BestBeforeDate,
                                EggProductionSystemName = string.Empty,
                            }
                        });
                    }
                }
            }

            // IMPORTANT: get handlingUnits from document lines, not documentDto.HandlingUnits
            documentDto.DocumentLines = offlineShipment.OfflineShipmentLines.Select(dl =>
                    new DocumentLinePrintDto
                    {
                        Description = dl.Description,
                        Product = new ProductPrintDto
                        {
                            Reference = dl.Product?.Reference ?? string.Empty,
                            Name = dl.Description,
                            Barcode = string.Empty,
                            EggGradeCode = dl.Product?.EggGrade?.Code ?? string.Empty,
                            EggProductionSystemName = dl.Product?.EggProductionSystem?.Name ?? string.Empty,
                        },
                        Uom = new UomPrintDto
                        {
                            Name = dl.UOM.Name,
                            Abbreviation = dl.UOM.Abbreviation,
                            Factor = dl.UOM.Factor,
                        },
                        Quantity = dl.Quantity,
                        HandlingUnits = (dl.OfflineShipmentLineAllocations ?? [])
                            .Select(x => x.HandlingUnitIdentifier)
                            .Where(x => !string.IsNullOrWhiteSpace(x))
                            .Distinct()
                            .Select(x => new HandlingUnitPrintDto
                            {
                                HandlingUnitIdentifier = x,
                                SeriesCode = string.Empty,
                                HandlingUnitProducts = [],
                                OriginDocument = documentDto,
                            })
                            .ToList(),
                    }
                ).ToList();

            // Unlike the Document overload, per-line handling units here are built from Distinct
            // identifiers, so each appears at most once per line, still with empty product lists.
            // Line Uom name and abbreviation come from dl.UOM, and the product reference from the
            // line's product, falling back to empty.
            documentDto.HandlingUnits = handlingUnits;

            // The shipment's null line and allocation collections have been replaced with empty
            // lists on the entity.
            return documentDto;
        }

        /// <summary>
        /// Prints one document through the given report, optionally with QR code data. When the
        /// document or report file is missing it throws before any printing happens.
        /// </summary>
        public async Task PrintDocument(Guid documentId, string printer, string reportId, int numCopies, bool printQR = false)
        {
            // A missing document throws a plain Exception with a fixed message, so callers cannot
            // tell the two lookup failures apart by exception type.
            var documentToPrint = await FindDocument(documentId) ?? throw new Exception("Documento não encontrado");

            // The report file is looked up by its string id. The second argument is passed as true
            // at every call site in this service.
            var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");
            // Resolved only after both lookups have succeeded.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

            // The company is fetched on every print and sent as a one-element array.
            var company = await _companyService.GetAsync();

            // Stays empty when printQR is false, so the "QRCodes" entry is always present in the
            // data, just with no items.
            QRCodePart[] qrCodeParts = [];

            // The QR query uses DocumentUtil.QRCodeIncludes, a separate include set from the print
            // query, on a list of the document and its related documents.
            if (printQR)
            {
                // serialize QR CODE for this document
                var documentQRService = new DocumentQRService();
                // Fetches the document together with its related documents, all of which are
                // serialized into the QR data.
                var docList = await _documentService.GetDocumentWithRelatedList(documentId, DocumentUtil.QRCodeIncludes);
                // The serialized result is split into parts, and each part is one item in the
                // "QRCodes" collection.
                qrCodeParts = documentQRService.SerializeDocuments(docList).GetParts().ToArray();
            }

            // The DTO is built after the QR step, but it only depends on documentToPrint.
            var documentDto = MakeDocumentPrintDto(documentToPrint);

            // Every value must be an IEnumerable, so single objects are wrapped in one-element
            // arrays.
            Dictionary<string, System.Collections.IEnumerable> data = new()
            {
                { "Company", new Company[] { company } },
                { "Document", new DocumentPrintDto[] { documentDto } },
                { "QRCodes", qrCodeParts },
            };

            // The same data set is passed with numCopies; no copy logic happens here.
            await reportManager.Print(reportFile, printer, numCopies, data);
        }

        /// <summary>
        /// Prints the document's grouped handling units, the ones carrying product entries, as
        /// pallet labels. A null identifier list prints all of them. A list matching none prints
        /// nothing and returns without error.
        /// </summary>
        public async Task PrintPalletLabels(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers = null)
        {
            // Missing documents throw before the report file is checked.
            var documentToPrint = await FindDocument(documentId) ?? throw new Exception("Documento não encontrado");

            // The report file is required even if no pallet label ends up being printed.
            var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

            // Only the grouped HandlingUnits of the DTO are used here; its header and lines are
            // reached only through each unit's OriginDocument.
            var documentDto = MakeDocumentPrintDto(documentToPrint);

            // A separate list lets the optional filter below replace it without touching the DTO's
            // own list.
            var handlingUnitDtos = new List<HandlingUnitPrintDto>();

            // Copies units in their grouped order, which is also the print order after filtering.
            foreach (var hu in documentDto.HandlingUnits)
            {
                handlingUnitDtos.Add(hu);
            }

            // Filtering keeps the grouped order, not the order of handlingUnitIdentifiers. An
            // empty list filters everything out. Contains uses exact, case-sensitive string
            // equality.
            if (handlingUnitIdentifiers != null)
            {
                handlingUnitDtos = handlingUnitDtos.Where(hu => handlingUnitIdentifiers.Contains(hu.HandlingUnitIdentifier)).ToList();
            }

            // Returns quietly when there is nothing to print, so no report manager or company
            // lookup happens.
            if (handlingUnitDtos.Count == 0)
            {
                return;
            }

            // Resolved only once it is known there is at least one label to print.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

            // The company is fetched after filtering, for the label header.
            var company = await _companyService.GetAsync();

            // Labels go under "PalletLabel" as the filtered list itself; no "Document" entry is
            // sent.
            Dictionary<string, System.Collections.IEnumerable> data = new()
            {
                { "Company", new Company[] { company } },
                { "PalletLabel", handlingUnitDtos },
            };

            // Each handling unit in the list is one item of the data set, printed with the
            // requested copy count.
            await reportManager.Print(reportFile, printer, numCopies, data);
        }

        /// <summary>
        /// Prints a label from a caller-built PackagingLabelDto; no document or shipment is loaded.
        /// </summary>
        public async Task PrintPackagingLabel(
            PackagingLabelDto packagingLabel,
            string printer,
            string reportId,
            int numCopies)
        {
            // Only a missing report file makes this method throw before printing.
            var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");
            // Resolved up front, since nothing here can end the call early once the report exists.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();
            // The company is sent alongside the label as a one-element array.
            var company = await _companyService.GetAsync();

            // The single label is wrapped in an array under "PackagingLabel".
            Dictionary<string, System.Collections.IEnumerable> data = new()
            {
                { "Company", new Company[] { company } },
                { "PackagingLabel", new[] { packagingLabel } },
            };

            // The label is printed numCopies times through the same report manager call used
            // elsewhere.
            await reportManager.Print(reportFile, printer, numCopies, data);
        }

        /// <summary>
        /// Offline counterpart of PrintPalletLabels. It has the same copy, filter and early-return
        /// rules, with ssccCodes matched against the shipment's handling unit identifier strings.
        /// </summary>
        public async Task PrintOfflinePalletLabelsAsync(
            Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes = null)
        {
            // Loads the shipment with OfflineShipmentUtil.PrintIncludes and throws the same
            // message as for a missing document.
            var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShippingId, OfflineShipmentUtil.PrintIncludes) ?? throw new Exception("Documento não encontrado");

            // The report file must exist even when filtering later leaves nothing to print.
            var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");

            // Uses the OfflineShipment overload, whose units have empty SeriesCode and lot data
            // limited to code and best-before date.
            var documentDto = MakeDocumentPrintDto(documentToPrint);

            // A separate list, so filtering leaves documentDto.HandlingUnits untouched.
            var handlingUnitDtos = new List<HandlingUnitPrintDto>();

            // Copies units in first-seen order across shipment lines.
            foreach (var hu in documentDto.HandlingUnits)
            {
                handlingUnitDtos.Add(hu);
            }

            // Null means print all units. A non-null list keeps only exact matches in grouped
            // order, and an empty list keeps none.
            if (ssccCodes != null)
            {
                handlingUnitDtos = handlingUnitDtos.Where(hu => ssccCodes.Contains(hu.HandlingUnitIdentifier)).ToList();
            }

            // No matching units means no print call and no error.
            if (handlingUnitDtos.Count == 0)
            {
                return;
            }

            // Resolved only when at least one label will be printed.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

            // The company is fetched only when labels will actually be printed.
            var company = await _companyService.GetAsync();

            // Same data keys as the document pallet labels, so the same report layout can serve
            // both.
            Dictionary<string, System.Collections.IEnumerable> data = new()
            {
                { "Company", new Company[] { company } },
                { "PalletLabel", handlingUnitDtos },
            };

            // Sends the filtered labels to the printer with the requested copy count.
            await reportManager.Print(reportFile, printer, numCopies, data);
        }

        /// <summary>
        /// Offline counterpart of PrintDocument, sending the same "Company", "Document" and
        /// "QRCodes" keys.
        /// </summary>
        public async Task PrintOfflineShipment(Guid offlineShipmentId, string printer, string reportId, int numCopies, bool printQR = false)
        {
            // Uses the offline shipment service and its include set instead of FindDocument.
            var documentToPrint = await _offlineShipmentService.FindByIdAsync(offlineShipmentId, OfflineShipmentUtil.PrintIncludes) ?? throw new Exception("Documento não encontrado");

            // Both the shipment and the report file must exist before the report manager is
            // resolved.
            var reportFile = await _reportFileService.FindByIdAsync(reportId, true) ?? throw new Exception($"Relatório {reportId} não encontrado");
            // Resolved from the service locator, as in the other print methods.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

            // The company is sent as a one-element array, as in the other methods.
            var company = await _companyService.GetAsync();

            // Left empty when printQR is false, so "QRCodes" is always present in the data.
            QRCodePart[] qrCodeParts = [];

            // The QR step runs before the DTO is built but does not affect it.
            if (printQR)
            {
                // serialize QR CODE for this document
                var documentQRService = new DocumentQRService();
                // The QR data comes from the document service's related-list query, called with
                // the shipment id and DocumentUtil.QRCodeIncludes.
                var docList = await _documentService.GetDocumentWithRelatedList(offlineShipmentId, DocumentUtil.QRCodeIncludes);
                // The serialized result is split into parts, one QRCodes item per part.
                qrCodeParts = documentQRService.SerializeDocuments(docList).GetParts().ToArray();
            }

            // Builds the DTO with the OfflineShipment overload, chosen by the argument's static
            // type.
            var documentDto = MakeDocumentPrintDto(documentToPrint);

            // Same dictionary layout as PrintDocument, so a document report can read either
            // source.
            Dictionary<string, System.Collections.IEnumerable> data = new()
            {
                { "Company", new Company[] { company } },
                { "Document", new DocumentPrintDto[] { documentDto } },
                { "QRCodes", qrCodeParts },
            };

            // Sends the assembled data to the printer with the requested copy count.
            await reportManager.Print(reportFile, printer, numCopies, data);
        }
    }
}
