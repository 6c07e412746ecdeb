/*
 * Reverts the AddAdditionalPerformanceIndexes migration against the AppDbContext schema on SQL
 * Server. Down works in three phases whose order matters. First it drops a long list of indexes by
 * name. Then it widens fourteen string columns from nvarchar(450) back to nvarchar(max). Last it
 * creates plain indexes, each keyed on a single Id-named column, plus one filtered index on
 * DocumentLines. The drops must come first because SQL Server will not accept nvarchar(max) as an
 * index key, so a column still keyed by an index cannot be altered to it. Every operation finds
 * its target through literal table, column and index names, and these must match the live database
 * exactly.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260702142230_AddAdditionalPerformanceIndexes")]
    public partial class AddAdditionalPerformanceIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The drop phase starts here. Each DropIndex finds its index through the exact index
            // name plus the table argument. SQL Server raises an error when that index is absent,
            // and the error stops the whole revert. An index that was renamed or removed by hand
            // in the database therefore breaks Down. Vehicles gets no replacement index later in
            // this method.
            migrationBuilder.DropIndex(
                name: "IX_Vehicles_Active_LicensePlate_Id",
                table: "Vehicles");

            // After this drop, UserRoles keeps only the RoleId index that the create phase adds
            // near the end of Down.
            migrationBuilder.DropIndex(
                name: "IX_UserRoles_Active_Role_User",
                table: "UserRoles");

            // This drop has to run before TradeLots.Code is widened in the AlterColumn phase. If
            // this index uses Code as a key, the ALTER to nvarchar(max) is rejected while the
            // index exists. Down creates no TradeLots index afterwards.
            migrationBuilder.DropIndex(
                name: "UX_TradeLots_Active_Code",
                table: "TradeLots");

            // The create phase replaces this index with IX_TerminalStates_TerminalId, which is
            // keyed on TerminalId alone.
            migrationBuilder.DropIndex(
                name: "UX_TerminalStates_Active_Terminal_Screen",
                table: "TerminalStates");

            // Terminals loses four indexes here and in the next three calls. Later only three
            // single-column indexes come back, on EggGraderId, LocationId and TerminalTemplateId.
            // No index takes the place of UX_Terminals_Active_Code.
            migrationBuilder.DropIndex(
                name: "IX_Terminals_Active_EggGrader_Type",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_Active_Location_Type",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_Active_Template_Type",
                table: "Terminals");

            // Terminals has no widened column, so this drop could come anywhere before the end. It
            // sits with the other Terminals drops to keep the grouping by table.
            migrationBuilder.DropIndex(
                name: "UX_Terminals_Active_Code",
                table: "Terminals");

            // There is one drop for TerminalQuickLocations here, and one TerminalId index for it
            // in the create phase.
            migrationBuilder.DropIndex(
                name: "UX_TerminalQuickLocations_Active_Terminal_Location",
                table: "TerminalQuickLocations");

            // This drop comes before TerminalPrinters.Name is widened. If this index keys on Name
            // and were left in place, that ALTER would fail. The create phase adds a
            // TerminalId-only index instead.
            migrationBuilder.DropIndex(
                name: "IX_TerminalPrinters_Active_Terminal_Name",
                table: "TerminalPrinters");

            // This drop is replaced later by a single index on TerminalId.
            migrationBuilder.DropIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType",
                table: "TerminalDocumentTemplateRules");

            // Both Suppliers drops come before Suppliers.Name is widened. Down creates no
            // Suppliers index afterwards, so after the revert this table has none of the indexes
            // named here.
            migrationBuilder.DropIndex(
                name: "IX_Suppliers_Active_Name",
                table: "Suppliers");

            migrationBuilder.DropIndex(
                name: "IX_Suppliers_Active_VatNumber",
                table: "Suppliers");

            // The four SequenceCounters drops run from here through
            // UX_SequenceCounters_ScopeType_ScopeKeyHash. All of them come before
            // SequenceScopeTypeCode is widened. The create phase restores indexes on
            // DestinationLocationId, PackingCenterLocationId and SeriesId. None of these covers
            // SequenceScopeTypeCode, which cannot be a key once it is nvarchar(max).
            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_DestinationLocation_ScopeType",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_PackingCenter_ScopeType",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_Series_ScopeType",
                table: "SequenceCounters");

            // This is the last SequenceCounters drop, and it must also come before the
            // SequenceScopeTypeCode widening if it keys on that column.
            migrationBuilder.DropIndex(
                name: "UX_SequenceCounters_ScopeType_ScopeKeyHash",
                table: "SequenceCounters");

            // Down gives RolePermissions no index back.
            migrationBuilder.DropIndex(
                name: "IX_RolePermissions_Active_PermissionCode_Role",
                table: "RolePermissions");

            // There are two ProductUoms drops. The create phase later adds separate indexes on
            // ProductId and UOMId to replace them.
            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_Active_UOM_Product",
                table: "ProductUoms");

            migrationBuilder.DropIndex(
                name: "UX_ProductUoms_Active_Product_UOM",
                table: "ProductUoms");

            // Both ProductSuppliers drops come before the SupplierReference widening. If
            // IX_ProductSuppliers_Active_Supplier_Reference keys on that column, this order is
            // required. Indexes on ProductId and SupplierId replace the pair later.
            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_Active_Product_Supplier",
                table: "ProductSuppliers");

            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_Active_Supplier_Reference",
                table: "ProductSuppliers");

            // Nine Products drops run from here to IX_Products_Active_UOM, all before
            // Products.GTIN is widened. Only four Products indexes return in the create phase, on
            // EggGradeId, EggProductionSystemId, StockTrackingTypeId and UOMId.
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_CanBePurchased_Reference",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_CanBeSold_Reference",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_EggGrade",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_EggProductionSystem",
                table: "Products");

            // This drop must precede the Products.GTIN widening below. An index still keyed on
            // GTIN would block the change to nvarchar(max).
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_GTIN",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_IsActive_Reference",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_ProductType_IsActive_Reference",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_StockTrackingType",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_UOM",
                table: "Products");

            // Three ProductPackagings drops come before ProductPackagings.GTIN is widened,
            // including UX_ProductPackagings_Active_GTIN. Only a ProductId index returns for this
            // table.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_Active_Product_GTIN",
                table: "ProductPackagings");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_Active_Product_UOM",
                table: "ProductPackagings");

            migrationBuilder.DropIndex(
                name: "UX_ProductPackagings_Active_GTIN",
                table: "ProductPackagings");

            // Both drops are replaced later by separate indexes on ProductId and
            // ProductPackagingId.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_Active_Packaging_Product",
                table: "ProductPackagingLines");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_Active_Product_Packaging",
                table: "ProductPackagingLines");

            // Three ProductLocationStockSettings drops give way to two single-column creates
            // later, on LocationId and ProductId.
            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_Active_Location_Product",
                table: "ProductLocationStockSettings");

            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_Active_Product_MinimumStock",
                table: "ProductLocationStockSettings");

            migrationBuilder.DropIndex(
                name: "UX_ProductLocationStockSettings_Active_Product_Location",
                table: "ProductLocationStockSettings");

            // Two drops are replaced by a single index on ProductionRunSupplyId in the create
            // phase.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_Active_Batch_Supply",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropIndex(
                name: "UX_ProductionRunSupplyBatches_Active_Supply_Batch",
                table: "ProductionRunSupplyBatches");

            // Four ProductionRunSupplies drops match four creates later, on EggProducerSiteId,
            // LotId, ProductionRunId and SupplierId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_EggProducerSite_ProductionRun",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_Lot_ProductionRun",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_ProductionRun_Status",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_Supplier_ProductionRun",
                table: "ProductionRunSupplies");

            // Six ProductionRuns drops run to IX_ProductionRuns_Active_Status_Date. The create
            // phase restores four indexes, on DestinationLocationId, EggGraderId, OriginLocationId
            // and ProductionRunStatusId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_DestinationLocation_Date",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_EggGrader_Date",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_EggGrader_Status",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_OriginLocation_Date",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_Status",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_Status_Date",
                table: "ProductionRuns");

            // Four ProductionRunProducts drops are matched later by indexes on ProductId,
            // ProductionOrderDocumentId, ProductionRunId and ProductionStateId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_Product_ProductionRun",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_ProductionOrder_ProductionRun",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_ProductionRun_Product",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_State_ProductionRun",
                table: "ProductionRunProducts");

            // Two drops are replaced by one index on ProductionRunProductId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_Active_Batch_Product",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropIndex(
                name: "UX_ProductionRunProductBatches_Active_Product_Batch",
                table: "ProductionRunProductBatches");

            // Six ProductionBatches drops come before BatchCode is widened. Any index among them
            // that keys on BatchCode would make that ALTER fail. The creates later cover
            // EggProductionSystemId, PackingCenterLocationId, ProductionRunId and SeriesId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_BatchCode",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_EggProductionSystem_ProductionDate",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_PackingCenter_ProductionDate",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_ProductionDate_Series",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_ProductionRun_ProductionDate",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "UX_ProductionBatches_Active_Series_BatchCode",
                table: "ProductionBatches");

            // DropIndex finds the index through the table argument, so
            // ProductHandlingUnitTypeMapping must be the table's exact name. The creates for this
            // table later use the same table string.
            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMappings_Active_HandlingUnitType_Product",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropIndex(
                name: "UX_ProductHandlingUnitTypeMappings_Active_Product_HandlingUnitType",
                table: "ProductHandlingUnitTypeMapping");

            // Two drops here; separate EggSizeId and ProductId indexes replace them later.
            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_Active_EggSize_Product",
                table: "ProductEggSizeMappings");

            migrationBuilder.DropIndex(
                name: "UX_ProductEggSizeMappings_Active_Product_EggSize",
                table: "ProductEggSizeMappings");

            // Two drops here; PackSpecId and ProductId indexes replace them later.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_Active_PackSpec_Product",
                table: "PackSpecProducts");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_Active_Product_PackSpec",
                table: "PackSpecProducts");

            // Three PackagingMaterialAllocations drops come before StockMovementType is widened.
            // Indexes on DocumentId and ProductId are created later in their place.
            migrationBuilder.DropIndex(
                name: "IX_PMA_Active_Document_MovementType_Product",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PMA_Active_Product_DestinationLocation_Document",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PMA_Active_Product_OriginLocation_Document",
                table: "PackagingMaterialAllocations");

            // Four OfflineShipments drops are replaced by two creates, on CustomerId and
            // OriginLocationId.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_Customer_Date",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_Date",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_Number",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_OriginLocation_Date",
                table: "OfflineShipments");

            // Three OfflineShipmentLines drops are matched later by indexes on OfflineShipmentId,
            // OriginDocumentId and ProductId.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_Active_OriginDocument_Shipment",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_Active_Product_Shipment",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_Active_Shipment_Product",
                table: "OfflineShipmentLines");

            // Two drops here, replaced by OfflineShipmentLineId and ProductId indexes.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Line_Product",
                table: "OfflineShipmentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Product_Packaging",
                table: "OfflineShipmentLineAllocations");

            // Ten Lots drops run from here to IX_Lots_Active_TradeLot_Product. No Lots column is
            // widened. The create phase restores six indexes, on EggProductionSystemId, LotTypeId,
            // PackingCenterLocationId, ProductionBatchId, SeriesId and TradeLotId.
            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_EggProductionSystem_Product",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_LotType_Product",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_PackingCenter_ProductionDate",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_Product_ProductionDate",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_ProductionBatch_Product",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_ProductionDate_Product",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_SequenceNumber",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_Series_ProductionDate",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_TradeLot",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_TradeLot_Product",
                table: "Lots");

            // Down creates no LocationTypes index afterwards.
            migrationBuilder.DropIndex(
                name: "IX_LocationTypes_Active_ProducesEggs",
                table: "LocationTypes");

            // Six Locations drops come before Locations.Name is widened. Only an EggProducerSiteId
            // index comes back.
            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_CanReceiveEggs_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_CanStoreFinishedProducts_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_CanSupplyProductionComponents_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_EggProducerSite_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_IsActive_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_Name",
                table: "Locations");

            // Three HandlingUnits drops are replaced later by indexes on HandlingUnitTypeId,
            // PackSpecId and SeriesId.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_Active_PackSpec_Identifier",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_Active_Series_Identifier",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_Active_Type_Identifier",
                table: "HandlingUnits");

            // Two drops here, replaced by HandlingUnitId and ProductId indexes.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_Active_HandlingUnit_Product",
                table: "HandlingUnitProducts");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_Active_Product_HandlingUnit",
                table: "HandlingUnitProducts");

            // This drop comes before Employees.Name is widened. Down creates no Employees index.
            migrationBuilder.DropIndex(
                name: "IX_Employees_Active_Name",
                table: "Employees");

            // Two drops here, replaced later by EggGraderProductId and ProductId indexes.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_Active_Product_EggGraderProduct",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "UX_EggGraderProductMappings_Active_EggGraderProduct_Product",
                table: "EggGraderProductMappings");

            // One drop here, replaced by a single EggGraderId index.
            migrationBuilder.DropIndex(
                name: "UX_EggGraderProductionSystemMappings_Active_EggGrader_System",
                table: "EggGraderProductionSystemMappings");

            // Two drops here, replaced by EggGraderId and LocationId indexes.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_Active_Location_EggGrader",
                table: "EggGraderLayingHouses");

            migrationBuilder.DropIndex(
                name: "UX_EggGraderLayingHouses_Active_EggGrader_Location",
                table: "EggGraderLayingHouses");

            // Two Drivers drops here, replaced by EmployeeId and VehicleId indexes.
            migrationBuilder.DropIndex(
                name: "IX_Drivers_Active_Employee_Code",
                table: "Drivers");

            migrationBuilder.DropIndex(
                name: "IX_Drivers_Active_Vehicle_Code",
                table: "Drivers");

            // Three DocumentTypeDocumentStatusMappings drops are replaced by a single
            // DocumentStatusId index.
            migrationBuilder.DropIndex(
                name: "IX_DTDSM_Active_MovesIncoming",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_DTDSM_Active_MovesOutgoing",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_DTDSM_Active_Status_Type",
                table: "DocumentTypeDocumentStatusMappings");

            // Two drops here, replaced by DocumentId and NewDocumentStatusId indexes.
            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_Active_Document_CreatedAt",
                table: "DocumentStatusChanges");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_Active_NewStatus_CreatedAt",
                table: "DocumentStatusChanges");

            // Twelve Documents drops run from here to UX_Documents_Active_Type_Series_Number. No
            // Documents column is widened. Six creates follow later, on CustomerId,
            // DestinationLocationId, OriginLocationId, RelatedDocumentId, SeriesId and SupplierId.
            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Customer_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Date_Type_Series_Number",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Destination_UpdatedAt",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_DestinationLocation_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_OriginLocation_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_RelatedDocument",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Series_Destination_UpdatedAt",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Supplier_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_Series_Date_Number",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_Series_UpdatedAt",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_Status_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "UX_Documents_Active_Type_Series_Number",
                table: "Documents");

            // Two drops here, replaced by DocumentId and ProductionBatchId indexes.
            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_Active_Document_ProductionBatch",
                table: "DocumentProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_Active_ProductionBatch_Document",
                table: "DocumentProductionBatches");

            // Six DocumentLines drops here. The create phase adds six single-column indexes for
            // this table, plus IX_DocumentLines_Active_Id, which filters on IsDeleted.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_BOM_Document",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_Document_Product",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_OriginDocument_Document",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_OriginDocumentLine_Document",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_Product_Document",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_ProductPackaging_Document",
                table: "DocumentLines");

            // Fifteen DocumentLineAllocations drops run from here to
            // IX_DLA_Active_Product_Document. They are replaced later by ten single-column
            // indexes, none of them filtered.
            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_DestinationHU_Product_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_DocumentLine_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_EggSize_Product_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Destination",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Origin",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_DestinationDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_OriginDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_OutputLot",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Inventory_ProductionBatch",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Lot_Product_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_OriginHU_Product_Document",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations");

            // Three Customers drops come before Customers.Name is widened. Down creates no
            // Customers index.
            migrationBuilder.DropIndex(
                name: "IX_Customers_Active_Gln",
                table: "Customers");

            migrationBuilder.DropIndex(
                name: "IX_Customers_Active_Name",
                table: "Customers");

            migrationBuilder.DropIndex(
                name: "IX_Customers_Active_VatNumber",
                table: "Customers");

            // Both CustomerAddresses drops come before CustomerAddressTypeCode is widened. Only a
            // CustomerId index returns.
            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_Active_Customer_Type",
                table: "CustomerAddresses");

            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_Active_Gln",
                table: "CustomerAddresses");

            // Down creates no Company index afterwards.
            migrationBuilder.DropIndex(
                name: "IX_Company_Active_Gln",
                table: "Company");

            // Three Carriers drops come before CarrierTypeCode is widened. Down creates no
            // Carriers index.
            migrationBuilder.DropIndex(
                name: "IX_Carriers_Active_Gln",
                table: "Carriers");

            migrationBuilder.DropIndex(
                name: "IX_Carriers_Active_Type_Code",
                table: "Carriers");

            // This is the final drop. Every AlterColumn below depends on all of the drops above
            // having succeeded.
            migrationBuilder.DropIndex(
                name: "IX_Carriers_Active_VatNumber",
                table: "Carriers");

            // The widening phase starts here. nvarchar(450) takes at most 900 bytes, which fits
            // SQL Server's index key limit, but nvarchar(max) cannot be a key at all. This ALTER
            // therefore succeeds only when no index keys on TradeLots.Code. Widening never
            // truncates existing values, and nullable is false on both sides, so rows need no
            // default. The length is carried in the type strings, which is why maxLength and
            // oldMaxLength are null.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "TradeLots",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This depends on the TerminalPrinters drop above. The TerminalId index created later
            // does not involve Name, so this widening does not affect it.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "TerminalPrinters",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This depends on both Suppliers drops having run. Suppliers.Name stays unindexed
            // afterwards, since an nvarchar(max) column cannot be a key.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Suppliers",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This depends on all four SequenceCounters drops. The column stays NOT NULL, so every
            // existing row keeps its value unchanged.
            migrationBuilder.AlterColumn<string>(
                name: "SequenceScopeTypeCode",
                table: "SequenceCounters",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This needs IX_ProductSuppliers_Active_Supplier_Reference to be gone first. Neither
            // of the later ProductSuppliers creates keys on SupplierReference.
            migrationBuilder.AlterColumn<string>(
                name: "SupplierReference",
                table: "ProductSuppliers",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This relies on all nine Products drops. The four Products indexes created later key
            // only on Id columns, not on GTIN.
            migrationBuilder.AlterColumn<string>(
                name: "GTIN",
                table: "Products",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // ProductPackagings.GTIN becomes nvarchar(max) only after all three ProductPackagings
            // drops. The ProductId index created later is unaffected.
            migrationBuilder.AlterColumn<string>(
                name: "GTIN",
                table: "ProductPackagings",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This relies on all six ProductionBatches drops. Values up to 450 characters are kept
            // as they are.
            migrationBuilder.AlterColumn<string>(
                name: "BatchCode",
                table: "ProductionBatches",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This needs the three PMA drops above to have completed. The DocumentId and ProductId
            // indexes created later do not touch this column.
            migrationBuilder.AlterColumn<string>(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This runs after all six Locations drops. Locations.Name is left without any index
            // once it is nvarchar(max).
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Locations",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This runs after the single Employees drop. NOT NULL is kept on both sides of the
            // change.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Employees",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This runs after all three Customers drops, and no later CreateIndex uses
            // Customers.Name.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Customers",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This runs after both CustomerAddresses drops. The CustomerId index created at the
            // end of Down does not involve this column.
            migrationBuilder.AlterColumn<string>(
                name: "CustomerAddressTypeCode",
                table: "CustomerAddresses",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // This is the last of the fourteen widenings, and it relies on the three Carriers
            // drops. None of the indexes created below keys on any widened column, so no create
            // can hit the nvarchar(max) restriction.
            migrationBuilder.AlterColumn<string>(
                name: "CarrierTypeCode",
                table: "Carriers",
                type: "nvarchar(max)",
                maxLength: null,
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldMaxLength: null);

            // The create phase starts here. Every index from this point keys on one column, none
            // sets unique, and only IX_DocumentLines_Active_Id sets a filter, so the rest are
            // plain non-unique indexes over all rows. CreateIndex fails when an index of the same
            // name already exists on the table, so none of these names may still be present when
            // Down runs.
            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_RoleId",
                table: "UserRoles",
                column: "RoleId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalStates_TerminalId",
                table: "TerminalStates",
                column: "TerminalId");

            // The three Terminals indexes here replace the four Terminals drops above. Each one
            // keys on a single Id column.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_EggGraderId",
                table: "Terminals",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_LocationId",
                table: "Terminals",
                column: "LocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_TerminalTemplateId",
                table: "Terminals",
                column: "TerminalTemplateId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalQuickLocations_TerminalId",
                table: "TerminalQuickLocations",
                column: "TerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_TerminalId",
                table: "TerminalPrinters",
                column: "TerminalId");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_TerminalId",
                table: "TerminalDocumentTemplateRules",
                column: "TerminalId");

            // Three SequenceCounters indexes follow. None of them uses SequenceScopeTypeCode,
            // which is nvarchar(max) by this point.
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_DestinationLocationId",
                table: "SequenceCounters",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_PackingCenterLocationId",
                table: "SequenceCounters",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_SeriesId",
                table: "SequenceCounters",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_ProductId",
                table: "ProductUoms",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_UOMId",
                table: "ProductUoms",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_ProductId",
                table: "ProductSuppliers",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_SupplierId",
                table: "ProductSuppliers",
                column: "SupplierId");

            // Four Products indexes follow, keyed on EggGradeId, EggProductionSystemId,
            // StockTrackingTypeId and UOMId. They stand in for nine drops, so several of the
            // dropped Products indexes have no single-column counterpart.
            migrationBuilder.CreateIndex(
                name: "IX_Products_EggGradeId",
                table: "Products",
                column: "EggGradeId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_EggProductionSystemId",
                table: "Products",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_StockTrackingTypeId",
                table: "Products",
                column: "StockTrackingTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_UOMId",
                table: "Products",
                column: "UOMId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_ProductId",
                table: "ProductPackagings",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_ProductId",
                table: "ProductPackagingLines",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_ProductPackagingId",
                table: "ProductPackagingLines",
                column: "ProductPackagingId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_LocationId",
                table: "ProductLocationStockSettings",
                column: "LocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_ProductId",
                table: "ProductLocationStockSettings",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches",
                column: "ProductionRunSupplyId");

            // Four ProductionRunSupplies indexes follow, one for each of the four drops on this
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_LotId",
                table: "ProductionRunSupplies",
                column: "LotId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_ProductionRunId",
                table: "ProductionRunSupplies",
                column: "ProductionRunId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_SupplierId",
                table: "ProductionRunSupplies",
                column: "SupplierId");

            // Four ProductionRuns indexes follow, replacing six drops.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_DestinationLocationId",
                table: "ProductionRuns",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_EggGraderId",
                table: "ProductionRuns",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_OriginLocationId",
                table: "ProductionRuns",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_ProductionRunStatusId",
                table: "ProductionRuns",
                column: "ProductionRunStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductId",
                table: "ProductionRunProducts",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductionOrderDocumentId",
                table: "ProductionRunProducts",
                column: "ProductionOrderDocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductionRunId",
                table: "ProductionRunProducts",
                column: "ProductionRunId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_ProductionStateId",
                table: "ProductionRunProducts",
                column: "ProductionStateId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_ProductionRunProductId",
                table: "ProductionRunProductBatches",
                column: "ProductionRunProductId");

            // Four ProductionBatches indexes follow. None of them uses BatchCode, which is
            // nvarchar(max) by this point.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_EggProductionSystemId",
                table: "ProductionBatches",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_PackingCenterLocationId",
                table: "ProductionBatches",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_ProductionRunId",
                table: "ProductionBatches",
                column: "ProductionRunId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_SeriesId",
                table: "ProductionBatches",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMapping",
                column: "HandlingUnitTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMapping_ProductId",
                table: "ProductHandlingUnitTypeMapping",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_EggSizeId",
                table: "ProductEggSizeMappings",
                column: "EggSizeId");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_ProductId",
                table: "ProductEggSizeMappings",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_PackSpecId",
                table: "PackSpecProducts",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_ProductId",
                table: "PackSpecProducts",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_DocumentId",
                table: "PackagingMaterialAllocations",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_PackagingMaterialAllocations_ProductId",
                table: "PackagingMaterialAllocations",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_CustomerId",
                table: "OfflineShipments",
                column: "CustomerId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_OriginLocationId",
                table: "OfflineShipments",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OfflineShipmentId",
                table: "OfflineShipmentLines",
                column: "OfflineShipmentId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_OriginDocumentId",
                table: "OfflineShipmentLines",
                column: "OriginDocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_ProductId",
                table: "OfflineShipmentLines",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_OfflineShipmentLineId",
                table: "OfflineShipmentLineAllocations",
                column: "OfflineShipmentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_ProductId",
                table: "OfflineShipmentLineAllocations",
                column: "ProductId");

            // Six Lots indexes follow, against ten drops above.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_EggProductionSystemId",
                table: "Lots",
                column: "EggProductionSystemId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_LotTypeId",
                table: "Lots",
                column: "LotTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_PackingCenterLocationId",
                table: "Lots",
                column: "PackingCenterLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_ProductionBatchId",
                table: "Lots",
                column: "ProductionBatchId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_SeriesId",
                table: "Lots",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_TradeLotId",
                table: "Lots",
                column: "TradeLotId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations",
                column: "EggProducerSiteId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_HandlingUnitTypeId",
                table: "HandlingUnits",
                column: "HandlingUnitTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_PackSpecId",
                table: "HandlingUnits",
                column: "PackSpecId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_SeriesId",
                table: "HandlingUnits",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_HandlingUnitId",
                table: "HandlingUnitProducts",
                column: "HandlingUnitId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_ProductId",
                table: "HandlingUnitProducts",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_EggGraderProductId",
                table: "EggGraderProductMappings",
                column: "EggGraderProductId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_ProductId",
                table: "EggGraderProductMappings",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductionSystemMappings_EggGraderId",
                table: "EggGraderProductionSystemMappings",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_EggGraderId",
                table: "EggGraderLayingHouses",
                column: "EggGraderId");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_LocationId",
                table: "EggGraderLayingHouses",
                column: "LocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_EmployeeId",
                table: "Drivers",
                column: "EmployeeId");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_VehicleId",
                table: "Drivers",
                column: "VehicleId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_DocumentStatusId",
                table: "DocumentTypeDocumentStatusMappings",
                column: "DocumentStatusId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_DocumentId",
                table: "DocumentStatusChanges",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_NewDocumentStatusId",
                table: "DocumentStatusChanges",
                column: "NewDocumentStatusId");

            // Six Documents indexes follow, against twelve drops above, each keyed on one Id
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_CustomerId",
                table: "Documents",
                column: "CustomerId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_DestinationLocationId",
                table: "Documents",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_OriginLocationId",
                table: "Documents",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_RelatedDocumentId",
                table: "Documents",
                column: "RelatedDocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_SeriesId",
                table: "Documents",
                column: "SeriesId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_SupplierId",
                table: "Documents",
                column: "SupplierId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_DocumentId",
                table: "DocumentProductionBatches",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches",
                column: "ProductionBatchId");

            // This is the only filtered index in Down. The filter string is raw SQL passed through
            // to SQL Server, so DocumentLines must have an IsDeleted column or this CREATE fails.
            // Only rows with IsDeleted = 0 are stored: a line with Id 42 and IsDeleted 1 is absent
            // from the index. SQL Server can use it only for queries whose predicates imply
            // IsDeleted = 0.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Id",
                table: "DocumentLines",
                column: "Id",
                filter: "IsDeleted = 0");

            // Six unfiltered single-column DocumentLines indexes follow, keyed on BOMId,
            // DocumentId, OriginDocumentId, OriginDocumentLineId, ProductId and
            // ProductPackagingId.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_BOMId",
                table: "DocumentLines",
                column: "BOMId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_DocumentId",
                table: "DocumentLines",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines",
                column: "OriginDocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_OriginDocumentLineId",
                table: "DocumentLines",
                column: "OriginDocumentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_ProductId",
                table: "DocumentLines",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines",
                column: "ProductPackagingId");

            // Ten single-column DocumentLineAllocations indexes follow, all unfiltered, replacing
            // fifteen drops above.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationLocationId",
                table: "DocumentLineAllocations",
                column: "DestinationLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DocumentId",
                table: "DocumentLineAllocations",
                column: "DocumentId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DocumentLineId",
                table: "DocumentLineAllocations",
                column: "DocumentLineId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_EggSizeId",
                table: "DocumentLineAllocations",
                column: "EggSizeId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_LotId",
                table: "DocumentLineAllocations",
                column: "LotId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_OriginHandlingUnitId",
                table: "DocumentLineAllocations",
                column: "OriginHandlingUnitId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_OriginLocationId",
                table: "DocumentLineAllocations",
                column: "OriginLocationId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_OutputLotId",
                table: "DocumentLineAllocations",
                column: "OutputLotId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_ProductId",
                table: "DocumentLineAllocations",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_ProductionBatchId",
                table: "DocumentLineAllocations",
                column: "ProductionBatchId");

            // This is the final operation. It is the only index Down restores for
            // CustomerAddresses, and CustomerAddressTypeCode, widened above, is not part of it.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_CustomerId",
                table: "CustomerAddresses",
                column: "CustomerId");
        }
    }
}
