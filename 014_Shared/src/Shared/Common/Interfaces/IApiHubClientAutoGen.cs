/*
 * Most entities get Created, Updated and Deleted calls that pass only the affected row's Guid, so
 * the call carries no entity data beyond that id. Six entities also get a plural Changed call that
 * reports a batch as three id lists. Leases, report files and terminal connections pass the whole
 * object instead. The four print calls are the only members that return Task<bool>, so the server
 * waits for the terminal's answer before it goes on.
 */
using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

/// <summary>
/// The calls the server makes on its connected clients (SignalR client methods): entity
/// created/updated/deleted/changed notices, lease and terminal connection notices, and print
/// requests relayed to the terminal that owns a printer (answered with true once printed).
/// The client proxy registers each member under its own name.
/// </summary>
public interface IApiHubClientAutoGen
{
    Task Carrier_Created(Guid carrierId);
    Task Carrier_Deleted(Guid carrierId);
    Task Carrier_Updated(Guid carrierId);
    /// <summary>
    /// Company has only an Updated notice, which matches the single company row that
    /// ICompanyService reads and updates.
    /// </summary>
    Task Company_Updated(Guid companyId);
    Task Customer_Created(Guid customerId);
    Task Customer_Deleted(Guid customerId);
    Task Customer_Updated(Guid customerId);
    /// <summary>
    /// Batch notice: the created, updated and deleted ids arrive as three lists in that order, so
    /// one call stands for many single notices.
    /// </summary>
    Task Customers_Changed(List<Guid> createdIds, List<Guid> updatedId, List<Guid> deletedIds);
    /// <summary>
    /// Documents get Created and Updated notices, but no Deleted one.
    /// </summary>
    Task Document_Created(Guid documentId);
    Task Document_Updated(Guid documentId);
    /// <summary>
    /// Lease notices pass the lease itself, so even on deletion the client gets the lease's data
    /// and not just an id it can no longer look up.
    /// </summary>
    Task DocumentLease_Created(DocumentLease documentLease);
    Task DocumentLease_Updated(DocumentLease documentLease);
    Task DocumentLease_Deleted(DocumentLease documentLease);
    Task Driver_Created(Guid driverId);
    Task Driver_Deleted(Guid driverId);
    Task Driver_Updated(Guid driverId);
    Task Drivers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds);
    Task EggGrader_Created(Guid eggGraderId);
    Task EggGrader_Deleted(Guid eggGraderId);
    Task EggGrader_Updated(Guid eggGraderId);
    Task EggGraderProduct_Created(Guid eggGraderProductId);
    Task EggGraderProduct_Updated(Guid eggGraderProductId);
    Task EggGraderProduct_Deleted(Guid eggGraderProductId);
    Task EggProducerSite_Created(Guid eggProducerSiteId);
    Task EggProducerSite_Deleted(Guid eggProducerSiteId);
    Task EggProducerSite_Updated(Guid eggProducerSiteId);
    Task EggSize_Created(Guid eggSizeId);
    Task EggSize_Updated(Guid eggSizeId);
    Task EggSize_Deleted(Guid eggSizeId);
    Task Employee_Created(Guid employeeId);
    Task Employee_Deleted(Guid employeeId);
    Task Employee_Updated(Guid employeeId);
    Task Employees_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds);
    /// <summary>
    /// Handling units, like offline shipments further down, have only Created and Updated notices.
    /// </summary>
    Task HandlingUnit_Created(Guid handlingUnitId);
    Task HandlingUnit_Updated(Guid handlingUnitId);
    Task HandlingUnitType_Created(Guid handlingUnitTypeId);
    Task HandlingUnitType_Updated(Guid handlingUnitTypeId);
    Task HandlingUnitType_Deleted(Guid handlingUnitTypeId);
    Task Location_Created(Guid locationId);
    Task Location_Deleted(Guid locationId);
    Task Location_Updated(Guid locationId);
    Task Lot_Created(Guid lotId);
    Task Lot_Deleted(Guid lotId);
    Task Lot_Updated(Guid lotId);
    Task OfflineShipment_Created(Guid offlineShipmentId);
    Task OfflineShipment_Updated(Guid offlineShipmentId);
    Task PackSpec_Created(Guid packSpecId);
    Task PackSpec_Deleted(Guid packSpecId);
    Task PackSpec_Updated(Guid packSpecId);
    Task Product_Created(Guid productId);
    Task Product_Deleted(Guid productId);
    Task Product_Updated(Guid productId);
    Task Products_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds);
    Task ProductHandlingUnitTypeMapping_Created(Guid productHandlingUnitTypeMappingId);
    Task ProductHandlingUnitTypeMapping_Updated(Guid productHandlingUnitTypeMappingId);
    Task ProductHandlingUnitTypeMapping_Deleted(Guid productHandlingUnitTypeMappingId);
    Task ProductionRun_Created(Guid productionRunId);
    Task ProductionRun_Updated(Guid productionRunId);
    Task ProductionRun_Deleted(Guid productionRunId);
    /// <summary>
    /// Report file notices pass the whole file record, because a report file's Id is a relative
    /// path string and not a Guid.
    /// </summary>
    Task ReportFile_Created(ReportFile reportFile);
    Task ReportFile_Updated(ReportFile reportFile);
    Task ReportFile_Deleted(ReportFile reportFile);
    Task Role_Created(Guid entityId);
    Task Role_Deleted(Guid entityId);
    Task Role_Updated(Guid entityId);
    Task Series_Created(Guid seriesId);
    Task Series_Deleted(Guid seriesId);
    Task Series_Updated(Guid seriesId);
    Task Supplier_Created(Guid supplierId);
    Task Supplier_Deleted(Guid supplierId);
    Task Supplier_Updated(Guid supplierId);
    Task Suppliers_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds);
    Task Terminal_Created(Guid terminalId);
    Task Terminal_Deleted(Guid terminalId);
    Task Terminal_Updated(Guid terminalId);
    Task TerminalTemplate_Created(Guid terminalTemplateId);
    Task TerminalTemplate_Deleted(Guid terminalTemplateId);
    Task TerminalTemplate_Updated(Guid terminalTemplateId);
    /// <summary>
    /// Asks the terminal to print a document's pallet labels on the named printer, using the given
    /// report layout and copy count. An optional list of handling unit identifiers goes along.
    /// </summary>
    Task<bool> Terminal_PrintPalletLabelsAsync(Guid documentId, string printer, string reportId, int numCopies, List<string>? handlingUnitIdentifiers);
    /// <summary>
    /// Prints the document itself rather than its labels, so it takes no list of units.
    /// </summary>
    Task<bool> Terminal_PrintDocumentAsync(Guid documentId, string printer, string reportId, int numCopies);
    /// <summary>
    /// The offline counterparts use an offline shipment id, and they name pallets by SSCC code
    /// instead of by handling unit identifier.
    /// </summary>
    Task<bool> Terminal_PrintOfflinePalletLabelsAsync(Guid offlineShippingId, string printer, string reportId, int numCopies, List<string>? ssccCodes);
    Task<bool> Terminal_PrintOfflineShipmentAsync(Guid offlineShippingId, string printer, string reportId, int numCopies);
    /// <summary>
    /// Connection notices pass the Terminal object, not only its id.
    /// </summary>
    Task Terminal_Connected(Terminal terminal);
    Task Terminal_Disconnected(Terminal terminal);
    Task TradeLot_Created(Guid tradeLotId);
    Task TradeLot_Deleted(Guid tradeLotId);
    Task TradeLot_Updated(Guid tradeLotId);
    Task UOM_Created(Guid uomId);
    Task UOM_Deleted(Guid uomId);
    Task UOM_Updated(Guid uomId);
    Task User_Created(Guid userId);
    Task User_Deleted(Guid userId);
    Task User_Updated(Guid userId);
    Task Vehicle_Created(Guid vehicleId);
    Task Vehicle_Deleted(Guid vehicleId);
    Task Vehicle_Updated(Guid vehicleId);
    /// <summary>
    /// Vehicles, like customers, drivers, employees, products and suppliers, also have a batch
    /// Changed notice.
    /// </summary>
    Task Vehicles_Changed(List<Guid> createdIds, List<Guid> updatedIds, List<Guid> deletedIds);
}
