/*
 * Reshapes the SQL Server indexes behind AppDbContext's model in three ordered steps in Up. First
 * it drops single-column indexes, most of them on foreign-key columns. Next it narrows a set of
 * string columns from nvarchar(max) to nvarchar(450). Last it creates composite indexes: most are
 * filtered, some are unique, and many are covering. The attributes on the class bind it to
 * AppDbContext and give it the id that EF Core uses to order migrations and record them in its
 * history table. The order matters because SQL Server rejects a max-length type as an index key,
 * so each narrowed column must be altered before an index keyed on it is created. Every call is
 * DDL; the code writes no row values of its own.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Data.Context.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260702142230_AddAdditionalPerformanceIndexes")]
    public partial class AddAdditionalPerformanceIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The drop phase starts here. Each DropIndex emits DROP INDEX for the named index on
            // the named table and fails if that index does not exist, so the database must be in
            // the state the previous migration left. IX_UserRoles_Active_Role_User, created below,
            // takes over the RoleId lookups this index served, because RoleId is its leading key.
            migrationBuilder.DropIndex(
                name: "IX_UserRoles_RoleId",
                table: "UserRoles");

            // TerminalId becomes the leading key of the unique
            // UX_TerminalStates_Active_Terminal_Screen below, so lookups by terminal alone can
            // still seek, within the non-deleted rows that index holds.
            migrationBuilder.DropIndex(
                name: "IX_TerminalStates_TerminalId",
                table: "TerminalStates");

            // Each of the three single-column Terminals indexes dropped here comes back as a
            // composite with TerminalTypeId as its second key. The EggGrader and Template versions
            // also leave out rows where that column is NULL, so terminals without a grader or
            // template cannot be found through them.
            migrationBuilder.DropIndex(
                name: "IX_Terminals_EggGraderId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_LocationId",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_TerminalTemplateId",
                table: "Terminals");

            // Replaced by UX_TerminalQuickLocations_Active_Terminal_Location, which keeps
            // TerminalId as its leading key and adds LocationId.
            migrationBuilder.DropIndex(
                name: "IX_TerminalQuickLocations_TerminalId",
                table: "TerminalQuickLocations");

            // Replaced by IX_TerminalPrinters_Active_Terminal_Name, which leads with TerminalId
            // and orders each terminal's printers by Name.
            migrationBuilder.DropIndex(
                name: "IX_TerminalPrinters_TerminalId",
                table: "TerminalPrinters");

            // Replaced by IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType, with
            // TerminalId still leading.
            migrationBuilder.DropIndex(
                name: "IX_TerminalDocumentTemplateRules_TerminalId",
                table: "TerminalDocumentTemplateRules");

            // The three SequenceCounters indexes come back as composites that append
            // SequenceScopeTypeCode. Unlike most replacements here, none of them filters on
            // IsDeleted. The DestinationLocation and PackingCenter versions skip NULL keys, while
            // the Series version keeps every row.
            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_DestinationLocationId",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_PackingCenterLocationId",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_SeriesId",
                table: "SequenceCounters");

            // Both orderings of the (ProductId, UOMId) pair are rebuilt below, and the
            // product-first one is unique. Each dropped column therefore leads one composite.
            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_ProductId",
                table: "ProductUoms");

            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_UOMId",
                table: "ProductUoms");

            // Replaced by the product-first and supplier-first composites created below. The
            // supplier-first one also carries SupplierReference as a key and ProductId as an
            // included column.
            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_ProductId",
                table: "ProductSuppliers");

            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_SupplierId",
                table: "ProductSuppliers");

            // Each of the four Products columns dropped here (EggGradeId, EggProductionSystemId,
            // StockTrackingTypeId, UOMId) returns as the leading key of a filtered composite that
            // appends Id and includes Reference and ProductTypeId. Rows where that column is NULL
            // are left out.
            migrationBuilder.DropIndex(
                name: "IX_Products_EggGradeId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_EggProductionSystemId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_StockTrackingTypeId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_UOMId",
                table: "Products");

            // ProductPackagings lookups by ProductId move to two composites below, one with GTIN
            // and one with UOMId as the second key.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_ProductId",
                table: "ProductPackagings");

            // Replaced by the packaging-first and product-first pair
            // IX_ProductPackagingLines_Active_Packaging_Product and
            // IX_ProductPackagingLines_Active_Product_Packaging.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_ProductId",
                table: "ProductPackagingLines");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_ProductPackagingId",
                table: "ProductPackagingLines");

            // Replaced by the unique product-first index and the location-first index on
            // ProductLocationStockSettings created below.
            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_LocationId",
                table: "ProductLocationStockSettings");

            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_ProductId",
                table: "ProductLocationStockSettings");

            // Replaced by UX_ProductionRunSupplyBatches_Active_Supply_Batch, which leads with
            // ProductionRunSupplyId and makes each supply–batch pair unique among non-deleted
            // rows.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_ProductionRunSupplyId",
                table: "ProductionRunSupplyBatches");

            // Each dropped ProductionRunSupplies column gets a composite led by the same column.
            // The EggProducerSite, Lot and Supplier versions append ProductionRunId and skip
            // NULLs; the ProductionRun version pairs the run with ProductionRunSupplyStatusId.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_EggProducerSiteId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_LotId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_ProductionRunId",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_SupplierId",
                table: "ProductionRunSupplies");

            // The ProductionRuns replacements put Date second behind a location, grader or status.
            // With Date second, a date range for one location is a single contiguous slice of the
            // index.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_DestinationLocationId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_EggGraderId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_OriginLocationId",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_ProductionRunStatusId",
                table: "ProductionRuns");

            // ProductionRunProducts gets product-first and run-first pairs, plus composites led by
            // ProductionOrderDocumentId (NULLs excluded) and by ProductionStateId. Each dropped
            // column leads one of them.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_ProductId",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_ProductionOrderDocumentId",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_ProductionRunId",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_ProductionStateId",
                table: "ProductionRunProducts");

            // Replaced by UX_ProductionRunProductBatches_Active_Product_Batch, which is unique on
            // (ProductionRunProductId, ProductionBatchId) among non-deleted rows.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_ProductionRunProductId",
                table: "ProductionRunProductBatches");

            // In the ProductionBatches replacements, EggProductionSystemId,
            // PackingCenterLocationId and ProductionRunId are paired with ProductionDate. SeriesId
            // leads only the unique (SeriesId, BatchCode) index.
            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_EggProductionSystemId",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_PackingCenterLocationId",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_ProductionRunId",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_SeriesId",
                table: "ProductionBatches");

            // This mapping table, like ProductEggSizeMappings below, gets a unique product-first
            // index and a non-unique reverse index, so lookups from either side can seek.
            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMapping_HandlingUnitTypeId",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMapping_ProductId",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_EggSizeId",
                table: "ProductEggSizeMappings");

            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_ProductId",
                table: "ProductEggSizeMappings");

            // PackSpecProducts gets both orderings of (PackSpecId, ProductId). Neither one is
            // unique, so duplicate active pairs are still allowed.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_PackSpecId",
                table: "PackSpecProducts");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_ProductId",
                table: "PackSpecProducts");

            // On PackagingMaterialAllocations, DocumentId leads
            // IX_PMA_Active_Document_MovementType_Product, and ProductId leads the two
            // location-specific IX_PMA_ indexes.
            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_DocumentId",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_ProductId",
                table: "PackagingMaterialAllocations");

            // OfflineShipments lookups by customer or origin move to (column, Date) composites
            // that skip NULL keys.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_CustomerId",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_OriginLocationId",
                table: "OfflineShipments");

            // Each dropped OfflineShipmentLines column leads one of the three replacements. The
            // OriginDocument and Product versions skip NULLs.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_OfflineShipmentId",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_OriginDocumentId",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_ProductId",
                table: "OfflineShipmentLines");

            // Replaced by a line-first composite that covers every non-deleted row and a
            // product-first composite that skips NULL ProductId rows.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_OfflineShipmentLineId",
                table: "OfflineShipmentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_ProductId",
                table: "OfflineShipmentLineAllocations");

            // The six Lots columns dropped here reappear as leading keys further down. Most are
            // paired with ProductId or ProductionDate, and several filters also require
            // ProductionDate or the leading column to be NOT NULL.
            migrationBuilder.DropIndex(
                name: "IX_Lots_EggProductionSystemId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_LotTypeId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_PackingCenterLocationId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_ProductionBatchId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_SeriesId",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_TradeLotId",
                table: "Lots");

            // Replaced by IX_Locations_Active_EggProducerSite_Type, keyed (EggProducerSiteId,
            // TypeId, Id) and limited to non-deleted rows with a producer site.
            migrationBuilder.DropIndex(
                name: "IX_Locations_EggProducerSiteId",
                table: "Locations");

            // Each HandlingUnits replacement appends HandlingUnitIdentifier to the dropped column,
            // so rows that share a type, pack spec or series come back sorted by identifier.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_HandlingUnitTypeId",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_PackSpecId",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_SeriesId",
                table: "HandlingUnits");

            // Replaced by the two orderings of (HandlingUnitId, ProductId).
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_HandlingUnitId",
                table: "HandlingUnitProducts");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_ProductId",
                table: "HandlingUnitProducts");

            // Replaced by a unique index led by EggGraderProductId and a non-unique one led by
            // ProductId.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_EggGraderProductId",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_ProductId",
                table: "EggGraderProductMappings");

            // Replaced by the unique (EggGraderId, EggProductionSystemId) index, with EggGraderId
            // still leading.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductionSystemMappings_EggGraderId",
                table: "EggGraderProductionSystemMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_EggGraderId",
                table: "EggGraderLayingHouses");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_LocationId",
                table: "EggGraderLayingHouses");

            // Driver lookups by employee or vehicle move to composites that append Code and skip
            // NULL keys.
            migrationBuilder.DropIndex(
                name: "IX_Drivers_EmployeeId",
                table: "Drivers");

            migrationBuilder.DropIndex(
                name: "IX_Drivers_VehicleId",
                table: "Drivers");

            // Replaced by IX_DTDSM_Active_Status_Type, which leads with DocumentStatusId.
            migrationBuilder.DropIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_DocumentStatusId",
                table: "DocumentTypeDocumentStatusMappings");

            // Both DocumentStatusChanges replacements append CreatedAt, so one document's, or one
            // status's, changes come back in time order.
            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_DocumentId",
                table: "DocumentStatusChanges");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_NewDocumentStatusId",
                table: "DocumentStatusChanges");

            // All six Documents indexes dropped here come back as wider filtered composites. Each
            // places Date, UpdatedAt or Id after the dropped column and includes the type, status,
            // series and number columns that list queries read.
            migrationBuilder.DropIndex(
                name: "IX_Documents_CustomerId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_DestinationLocationId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_OriginLocationId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_RelatedDocumentId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_SeriesId",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_SupplierId",
                table: "Documents");

            // Replaced by the two orderings of (DocumentId, ProductionBatchId).
            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_DocumentId",
                table: "DocumentProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_ProductionBatchId",
                table: "DocumentProductionBatches");

            // DocumentLines lookups by BOM, origin document, origin line, product and packaging
            // each move to a composite with DocumentId second.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_Id",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_BOMId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_DocumentId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_OriginDocumentId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_OriginDocumentLineId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_ProductId",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_ProductPackagingId",
                table: "DocumentLines");

            // The ten DocumentLineAllocations indexes dropped here are replaced by the IX_DLA_
            // family below. Most of that family are wide covering indexes that lead with a
            // location, product, lot, batch or document.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationLocationId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DocumentId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DocumentLineId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_EggSizeId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_LotId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_OriginHandlingUnitId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_OriginLocationId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_OutputLotId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_ProductId",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_ProductionBatchId",
                table: "DocumentLineAllocations");

            // Replaced by IX_CustomerAddresses_Active_Customer_Type, which leads with CustomerId
            // and depends on the CustomerAddressTypeCode change below.
            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_CustomerId",
                table: "CustomerAddresses");

            // The alter phase starts here. nvarchar(450) holds at most 450 two-byte characters,
            // which is 900 bytes, and a fixed length is needed because an nvarchar(max) column
            // cannot be an index key. SQL Server rejects this ALTER if any stored value is longer
            // than 450 characters. No old nullability is given, so EF treats the column as
            // non-nullable before and after. Narrowed for UX_TradeLots_Active_Code.
            migrationBuilder.AlterColumn<string>(
                name: "Code",
                table: "TradeLots",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed so Name can be the second key of IX_TerminalPrinters_Active_Terminal_Name.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "TerminalPrinters",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_Suppliers_Active_Name. Names longer than 450 characters would make
            // this ALTER fail.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Suppliers",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed because all four SequenceCounters indexes below use SequenceScopeTypeCode
            // as a key, including the unique one.
            migrationBuilder.AlterColumn<string>(
                name: "SequenceScopeTypeCode",
                table: "SequenceCounters",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_ProductSuppliers_Active_Supplier_Reference, where it is the second
            // key after SupplierId.
            migrationBuilder.AlterColumn<string>(
                name: "SupplierReference",
                table: "ProductSuppliers",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed so GTIN can key IX_Products_Active_GTIN.
            migrationBuilder.AlterColumn<string>(
                name: "GTIN",
                table: "Products",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for the two ProductPackagings indexes keyed on GTIN, one of which is
            // unique.
            migrationBuilder.AlterColumn<string>(
                name: "GTIN",
                table: "ProductPackagings",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for the BatchCode index and the unique (SeriesId, BatchCode) index on
            // ProductionBatches.
            migrationBuilder.AlterColumn<string>(
                name: "BatchCode",
                table: "ProductionBatches",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed because StockMovementType is a key of
            // IX_PMA_Active_Document_MovementType_Product. Included columns have no such limit, so
            // the other IX_PMA_ indexes would not need the change.
            migrationBuilder.AlterColumn<string>(
                name: "StockMovementType",
                table: "PackagingMaterialAllocations",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_Locations_Active_Name.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Locations",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_Employees_Active_Name.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Employees",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_Customers_Active_Name.
            migrationBuilder.AlterColumn<string>(
                name: "Name",
                table: "Customers",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_CustomerAddresses_Active_Customer_Type.
            migrationBuilder.AlterColumn<string>(
                name: "CustomerAddressTypeCode",
                table: "CustomerAddresses",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // Narrowed for IX_Carriers_Active_Type_Code; this is the last alter before the create
            // phase.
            migrationBuilder.AlterColumn<string>(
                name: "CarrierTypeCode",
                table: "Carriers",
                type: "nvarchar(450)",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)");

            // The create phase starts here. The filter string is copied into CREATE INDEX … WHERE
            // as raw SQL, so it must use real column names, and a model rename does not update it.
            // Rows with IsDeleted other than 0 are not stored. SQL Server uses a filtered index
            // only when the query predicate implies the filter, and a parameterised IsDeleted
            // value does not qualify in a cached plan. The trailing Id makes equal plates sort
            // deterministically.
            migrationBuilder.CreateIndex(
                name: "IX_Vehicles_Active_LicensePlate_Id",
                table: "Vehicles",
                columns: new[] { "LicensePlate", "Id" },
                filter: "IsDeleted = 0");

            // Leads with RoleId, so it serves the role lookups of the dropped IX_UserRoles_RoleId.
            // With UserId as the second key, the users in a role can be read from the index alone.
            migrationBuilder.CreateIndex(
                name: "IX_UserRoles_Active_Role_User",
                table: "UserRoles",
                columns: new[] { "RoleId", "UserId" },
                filter: "IsDeleted = 0");

            // Unique only among non-deleted rows. For example, if two TradeLots both have Code "A"
            // and one has IsDeleted = 1, that is allowed. Two active "A" rows are rejected on
            // insert, and CREATE INDEX fails if such duplicates already exist.
            migrationBuilder.CreateIndex(
                name: "UX_TradeLots_Active_Code",
                table: "TradeLots",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            // Allows at most one active state row per (TerminalId, TerminalScreenId). A
            // soft-deleted row does not block a new one for the same pair.
            migrationBuilder.CreateIndex(
                name: "UX_TerminalStates_Active_Terminal_Screen",
                table: "TerminalStates",
                columns: new[] { "TerminalId", "TerminalScreenId" },
                unique: true,
                filter: "IsDeleted = 0");

            // Both conditions must hold for a row to be stored. A terminal with no EggGraderId is
            // absent, which keeps the index smaller, but a query for terminals without a grader
            // cannot use it.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_EggGrader_Type",
                table: "Terminals",
                columns: new[] { "EggGraderId", "TerminalTypeId" },
                filter: "IsDeleted = 0 AND EggGraderId IS NOT NULL");

            // LocationId is not tested for NULL here, unlike the grader and template variants, so
            // every non-deleted terminal is in this index.
            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_Location_Type",
                table: "Terminals",
                columns: new[] { "LocationId", "TerminalTypeId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Terminals_Active_Template_Type",
                table: "Terminals",
                columns: new[] { "TerminalTemplateId", "TerminalTypeId" },
                filter: "IsDeleted = 0 AND TerminalTemplateId IS NOT NULL");

            // A terminal Code must be unique among non-deleted terminals. Code was not narrowed
            // here, so its current type has to be indexable already.
            migrationBuilder.CreateIndex(
                name: "UX_Terminals_Active_Code",
                table: "Terminals",
                column: "Code",
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "UX_TerminalQuickLocations_Active_Terminal_Location",
                table: "TerminalQuickLocations",
                columns: new[] { "TerminalId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            // Not unique: two active printers on one terminal may share a Name, and they are kept
            // together in the index under their TerminalId.
            migrationBuilder.CreateIndex(
                name: "IX_TerminalPrinters_Active_Terminal_Name",
                table: "TerminalPrinters",
                columns: new[] { "TerminalId", "Name" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_Terminal_DocumentType",
                table: "TerminalDocumentTemplateRules",
                columns: new[] { "TerminalId", "DocumentTypeId" },
                filter: "IsDeleted = 0");

            // (Name, Id) orders suppliers by name with Id breaking ties. Together the two keys
            // always identify a single row, which gives a stable order across pages.
            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_Name",
                table: "Suppliers",
                columns: new[] { "Name", "Id" },
                filter: "IsDeleted = 0");

            // Suppliers without a VatNumber are left out. The index is not unique, so two active
            // suppliers may share a VAT number.
            migrationBuilder.CreateIndex(
                name: "IX_Suppliers_Active_VatNumber",
                table: "Suppliers",
                column: "VatNumber",
                filter: "IsDeleted = 0 AND VatNumber IS NOT NULL");

            // No IsDeleted condition, so soft-deleted counters are indexed as well. Only rows that
            // have a DestinationLocationId are stored.
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_DestinationLocation_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "DestinationLocationId", "SequenceScopeTypeCode" },
                filter: "DestinationLocationId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_PackingCenter_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "PackingCenterLocationId", "SequenceScopeTypeCode" },
                filter: "PackingCenterLocationId IS NOT NULL");

            // This index has no filter at all, so it covers every SequenceCounters row, including
            // rows whose SeriesId is NULL.
            migrationBuilder.CreateIndex(
                name: "IX_SequenceCounters_Series_ScopeType",
                table: "SequenceCounters",
                columns: new[] { "SeriesId", "SequenceScopeTypeCode" });

            // Unique across all rows, deleted or not. Because there is no filter, SQL Server
            // treats NULLs as equal here: two rows with the same SequenceScopeTypeCode and a NULL
            // ScopeKeyHash would collide.
            migrationBuilder.CreateIndex(
                name: "UX_SequenceCounters_ScopeType_ScopeKeyHash",
                table: "SequenceCounters",
                columns: new[] { "SequenceScopeTypeCode", "ScopeKeyHash" },
                unique: true);

            // Leads with PermissionCode, so finding the roles that hold a given permission is a
            // seek. Rows with a NULL PermissionCode are excluded.
            migrationBuilder.CreateIndex(
                name: "IX_RolePermissions_Active_PermissionCode_Role",
                table: "RolePermissions",
                columns: new[] { "PermissionCode", "RoleId" },
                filter: "IsDeleted = 0 AND PermissionCode IS NOT NULL");

            // The reverse of the unique index below. It serves lookups that start from a unit of
            // measure.
            migrationBuilder.CreateIndex(
                name: "IX_ProductUoms_Active_UOM_Product",
                table: "ProductUoms",
                columns: new[] { "UOMId", "ProductId" },
                filter: "IsDeleted = 0");

            // At most one active row per product and unit. For example, ProductId 7 with UOMId 3
            // can exist once while IsDeleted = 0; a second active (7, 3) row fails to insert.
            migrationBuilder.CreateIndex(
                name: "UX_ProductUoms_Active_Product_UOM",
                table: "ProductUoms",
                columns: new[] { "ProductId", "UOMId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_Product_Supplier",
                table: "ProductSuppliers",
                columns: new[] { "ProductId", "SupplierId" },
                filter: "IsDeleted = 0");

            // The INCLUDE annotation stores ProductId at the leaf level. A search by supplier and
            // supplier reference can therefore return the product without reading the base table.
            migrationBuilder.CreateIndex(
                name: "IX_ProductSuppliers_Active_Supplier_Reference",
                table: "ProductSuppliers",
                columns: new[] { "SupplierId", "SupplierReference" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "ProductId" });

            // A boolean leading key followed by Reference lets a list of purchasable products be
            // read already sorted by Reference. The sale-flag index below does the same for
            // CanBeSold.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_CanBePurchased_Reference",
                table: "Products",
                columns: new[] { "CanBePurchased", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_CanBeSold_Reference",
                table: "Products",
                columns: new[] { "CanBeSold", "Reference" },
                filter: "IsDeleted = 0");

            // Equality on EggGradeId followed by Id order. Reference, ProductTypeId and UOMId come
            // from the included columns, so no key lookup is needed. Products without a grade are
            // not stored.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggGrade",
                table: "Products",
                columns: new[] { "EggGradeId", "Id" },
                filter: "IsDeleted = 0 AND EggGradeId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggProductionSystem",
                table: "Products",
                columns: new[] { "EggProductionSystemId", "Id" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            // GTIN is non-unique here, so duplicates among active products are allowed. Unique
            // GTINs are enforced only on ProductPackagings.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_GTIN",
                table: "Products",
                column: "GTIN",
                filter: "IsDeleted = 0 AND GTIN IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_IsActive_Reference",
                table: "Products",
                columns: new[] { "IsActive", "Reference" },
                filter: "IsDeleted = 0");

            // The column order is type, then active flag, then Reference. A query needs a
            // ProductTypeId equality to seek; it can then narrow by IsActive and read results
            // sorted by Reference.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_ProductType_IsActive_Reference",
                table: "Products",
                columns: new[] { "ProductTypeId", "IsActive", "Reference" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_StockTrackingType",
                table: "Products",
                columns: new[] { "StockTrackingTypeId", "Id" },
                filter: "IsDeleted = 0 AND StockTrackingTypeId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId", "UOMId" });

            // The include list leaves out UOMId because that column is already the leading key.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_UOM",
                table: "Products",
                columns: new[] { "UOMId", "Id" },
                filter: "IsDeleted = 0 AND UOMId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "Reference", "ProductTypeId" });

            // Non-unique. Lookups by ProductId can narrow further by GTIN; the unique GTIN rule is
            // in UX_ProductPackagings_Active_GTIN.
            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_Product_GTIN",
                table: "ProductPackagings",
                columns: new[] { "ProductId", "GTIN" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagings_Active_Product_UOM",
                table: "ProductPackagings",
                columns: new[] { "ProductId", "UOMId" },
                filter: "IsDeleted = 0");

            // Unique among active, non-NULL GTINs. Because of the IS NOT NULL filter, any number
            // of packagings could have no GTIN, whereas a unique index without it would allow only
            // one NULL. The included ProductId returns the owning product straight from a GTIN
            // scan.
            migrationBuilder.CreateIndex(
                name: "UX_ProductPackagings_Active_GTIN",
                table: "ProductPackagings",
                column: "GTIN",
                unique: true,
                filter: "IsDeleted = 0 AND GTIN IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "ProductId" });

            // The packaging-first and product-first pair lets a query start from either side of
            // the packaging line.
            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_Packaging_Product",
                table: "ProductPackagingLines",
                columns: new[] { "ProductPackagingId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductPackagingLines_Active_Product_Packaging",
                table: "ProductPackagingLines",
                columns: new[] { "ProductId", "ProductPackagingId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_Location_Product",
                table: "ProductLocationStockSettings",
                columns: new[] { "LocationId", "ProductId" },
                filter: "IsDeleted = 0");

            // Only rows with a positive MinimumStock are stored. A row with MinimumStock 0 is
            // absent, and so is a negative one. Queries must state MinimumStock > 0, or a stricter
            // bound, to use this index.
            migrationBuilder.CreateIndex(
                name: "IX_ProductLocationStockSettings_Active_Product_MinimumStock",
                table: "ProductLocationStockSettings",
                columns: new[] { "ProductId", "MinimumStock" },
                filter: "IsDeleted = 0 AND MinimumStock > 0");

            // At most one active stock setting per product and location. The reverse index above
            // serves lookups that start from a location.
            migrationBuilder.CreateIndex(
                name: "UX_ProductLocationStockSettings_Active_Product_Location",
                table: "ProductLocationStockSettings",
                columns: new[] { "ProductId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplyBatches_Active_Batch_Supply",
                table: "ProductionRunSupplyBatches",
                columns: new[] { "ProductionBatchId", "ProductionRunSupplyId" },
                filter: "IsDeleted = 0");

            // Prevents linking the same batch to the same supply twice among non-deleted rows. The
            // reverse-order index above serves batch-first lookups.
            migrationBuilder.CreateIndex(
                name: "UX_ProductionRunSupplyBatches_Active_Supply_Batch",
                table: "ProductionRunSupplyBatches",
                columns: new[] { "ProductionRunSupplyId", "ProductionBatchId" },
                unique: true,
                filter: "IsDeleted = 0");

            // The EggProducerSite, Lot and Supplier indexes each exclude rows where their leading
            // column is NULL and append ProductionRunId for lookups by run within that value.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_EggProducerSite_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "EggProducerSiteId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_Lot_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "LotId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND LotId IS NOT NULL");

            // Pairs each run with its supply status, so the supplies of one run in one status form
            // a single index range.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_ProductionRun_Status",
                table: "ProductionRunSupplies",
                columns: new[] { "ProductionRunId", "ProductionRunSupplyStatusId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunSupplies_Active_Supplier_ProductionRun",
                table: "ProductionRunSupplies",
                columns: new[] { "SupplierId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND SupplierId IS NOT NULL");

            // Date sits after the location so that a date range for one destination can be read in
            // order.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_DestinationLocation_Date",
                table: "ProductionRuns",
                columns: new[] { "DestinationLocationId", "Date" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_EggGrader_Date",
                table: "ProductionRuns",
                columns: new[] { "EggGraderId", "Date" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_EggGrader_Status",
                table: "ProductionRuns",
                columns: new[] { "EggGraderId", "ProductionRunStatusId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_OriginLocation_Date",
                table: "ProductionRuns",
                columns: new[] { "OriginLocationId", "Date" },
                filter: "IsDeleted = 0");

            // Keyed only on status. The (status, Date) index below has the same leading key and
            // can also answer status-only queries; both are kept.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_Status",
                table: "ProductionRuns",
                column: "ProductionRunStatusId",
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRuns_Active_Status_Date",
                table: "ProductionRuns",
                columns: new[] { "ProductionRunStatusId", "Date" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_Product_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductId", "ProductionRunId" },
                filter: "IsDeleted = 0");

            // Supplies are filtered to rows that carry a ProductionOrderDocumentId, so products
            // produced without an order are absent.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_ProductionOrder_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionOrderDocumentId", "ProductionRunId" },
                filter: "IsDeleted = 0 AND ProductionOrderDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_ProductionRun_Product",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionRunId", "ProductId" },
                filter: "IsDeleted = 0");

            // Leads with ProductionStateId, so all products in one state can be found and then
            // grouped by run.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProducts_Active_State_ProductionRun",
                table: "ProductionRunProducts",
                columns: new[] { "ProductionStateId", "ProductionRunId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionRunProductBatches_Active_Batch_Product",
                table: "ProductionRunProductBatches",
                columns: new[] { "ProductionBatchId", "ProductionRunProductId" },
                filter: "IsDeleted = 0");

            // At most one active link between a run product and a batch.
            migrationBuilder.CreateIndex(
                name: "UX_ProductionRunProductBatches_Active_Product_Batch",
                table: "ProductionRunProductBatches",
                columns: new[] { "ProductionRunProductId", "ProductionBatchId" },
                unique: true,
                filter: "IsDeleted = 0");

            // Non-unique on BatchCode alone. A BatchCode may repeat across series, and uniqueness
            // is enforced only within a series below.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_BatchCode",
                table: "ProductionBatches",
                column: "BatchCode",
                filter: "IsDeleted = 0");

            // Skips batches with no EggProductionSystemId. The PackingCenter version below skips
            // batches with no packing-centre location in the same way.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_EggProductionSystem_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "EggProductionSystemId", "ProductionDate" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_PackingCenter_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "PackingCenterLocationId", "ProductionDate" },
                filter: "IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL");

            // Date-first, so batches in a date range can be read across all series and grouped by
            // SeriesId.
            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_ProductionDate_Series",
                table: "ProductionBatches",
                columns: new[] { "ProductionDate", "SeriesId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductionBatches_Active_ProductionRun_ProductionDate",
                table: "ProductionBatches",
                columns: new[] { "ProductionRunId", "ProductionDate" },
                filter: "IsDeleted = 0");

            // For example, BatchCode "B1" may appear in series 1 and in series 2, but two active
            // "B1" rows in series 1 are rejected.
            migrationBuilder.CreateIndex(
                name: "UX_ProductionBatches_Active_Series_BatchCode",
                table: "ProductionBatches",
                columns: new[] { "SeriesId", "BatchCode" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductHandlingUnitTypeMappings_Active_HandlingUnitType_Product",
                table: "ProductHandlingUnitTypeMapping",
                columns: new[] { "HandlingUnitTypeId", "ProductId" },
                filter: "IsDeleted = 0");

            // At most one active mapping for a given product and handling-unit type; the preceding
            // index is its reverse.
            migrationBuilder.CreateIndex(
                name: "UX_ProductHandlingUnitTypeMappings_Active_Product_HandlingUnitType",
                table: "ProductHandlingUnitTypeMapping",
                columns: new[] { "ProductId", "HandlingUnitTypeId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_ProductEggSizeMappings_Active_EggSize_Product",
                table: "ProductEggSizeMappings",
                columns: new[] { "EggSizeId", "ProductId" },
                filter: "IsDeleted = 0");

            // At most one active mapping for a given product and egg size.
            migrationBuilder.CreateIndex(
                name: "UX_ProductEggSizeMappings_Active_Product_EggSize",
                table: "ProductEggSizeMappings",
                columns: new[] { "ProductId", "EggSizeId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_PackSpec_Product",
                table: "PackSpecProducts",
                columns: new[] { "PackSpecId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_PackSpecProducts_Active_Product_PackSpec",
                table: "PackSpecProducts",
                columns: new[] { "ProductId", "PackSpecId" },
                filter: "IsDeleted = 0");

            // The IX_PMA_ indexes include quantity, unit and location columns. A query that starts
            // from a document, movement type and product can total quantities from the index leaf
            // alone.
            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Document_MovementType_Product",
                table: "PackagingMaterialAllocations",
                columns: new[] { "DocumentId", "StockMovementType", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            // Stores only rows that have both a ProductId and a DestinationLocationId. Stock
            // arriving at a location can be read per product and location.
            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Product_DestinationLocation_Document",
                table: "PackagingMaterialAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "StockMovementType", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            // The mirror of the destination index: only rows with both ProductId and
            // OriginLocationId are stored, and DestinationLocationId becomes an included column.
            migrationBuilder.CreateIndex(
                name: "IX_PMA_Active_Product_OriginLocation_Document",
                table: "PackagingMaterialAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "StockMovementType", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            // Shipments without a customer are left out. One customer's shipments are ordered by
            // Date.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Customer_Date",
                table: "OfflineShipments",
                columns: new[] { "CustomerId", "Date" },
                filter: "IsDeleted = 0 AND CustomerId IS NOT NULL");

            // Date then Id gives every non-deleted shipment a stable chronological order. Number,
            // CustomerId and OriginLocationId are included so that list pages are covered by the
            // index.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Date",
                table: "OfflineShipments",
                columns: new[] { "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Number", "CustomerId", "OriginLocationId" });

            // (Number, Id) keeps shipments ordered by Number with Id as the tie-break. It is not
            // unique, so numbers may repeat.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_Number",
                table: "OfflineShipments",
                columns: new[] { "Number", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipments_Active_OriginLocation_Date",
                table: "OfflineShipments",
                columns: new[] { "OriginLocationId", "Date" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL");

            // Only lines that carry an OriginDocumentId are stored, which lets the shipments built
            // from one source document be looked up.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_OriginDocument_Shipment",
                table: "OfflineShipmentLines",
                columns: new[] { "OriginDocumentId", "OfflineShipmentId" },
                filter: "IsDeleted = 0 AND OriginDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_Product_Shipment",
                table: "OfflineShipmentLines",
                columns: new[] { "ProductId", "OfflineShipmentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");

            // Shipment-first with no NULL filter, so every active line of a shipment is reachable,
            // even one whose ProductId is NULL.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLines_Active_Shipment_Product",
                table: "OfflineShipmentLines",
                columns: new[] { "OfflineShipmentId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Line_Product",
                table: "OfflineShipmentLineAllocations",
                columns: new[] { "OfflineShipmentLineId", "ProductId" },
                filter: "IsDeleted = 0");

            // Not filtered on ProductPackagingId, so allocations without a packaging are still
            // stored under their product.
            migrationBuilder.CreateIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_Product_Packaging",
                table: "OfflineShipmentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_EggProductionSystem_Product",
                table: "Lots",
                columns: new[] { "EggProductionSystemId", "ProductId" },
                filter: "IsDeleted = 0 AND EggProductionSystemId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_LotType_Product",
                table: "Lots",
                columns: new[] { "LotTypeId", "ProductId" },
                filter: "IsDeleted = 0");

            // Both PackingCenterLocationId and ProductionDate must be non-NULL, so undated lots or
            // lots without a centre are absent.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_PackingCenter_ProductionDate",
                table: "Lots",
                columns: new[] { "PackingCenterLocationId", "ProductionDate" },
                filter: "IsDeleted = 0 AND PackingCenterLocationId IS NOT NULL AND ProductionDate IS NOT NULL");

            // The product-first and date-first pairs exclude undated lots. A query for lots
            // without a ProductionDate cannot be served by either one.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Product_ProductionDate",
                table: "Lots",
                columns: new[] { "ProductId", "ProductionDate" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_ProductionBatch_Product",
                table: "Lots",
                columns: new[] { "ProductionBatchId", "ProductId" },
                filter: "IsDeleted = 0 AND ProductionBatchId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_ProductionDate_Product",
                table: "Lots",
                columns: new[] { "ProductionDate", "ProductId" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            // A single-column, non-unique index on SequenceNumber that skips NULLs.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_SequenceNumber",
                table: "Lots",
                column: "SequenceNumber",
                filter: "IsDeleted = 0 AND SequenceNumber IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Series_ProductionDate",
                table: "Lots",
                columns: new[] { "SeriesId", "ProductionDate" },
                filter: "IsDeleted = 0 AND ProductionDate IS NOT NULL");

            // Both this index and the (TradeLotId, ProductId) composite below lead with TradeLotId
            // under the same filter, so the composite could answer the same lookups.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_TradeLot",
                table: "Lots",
                column: "TradeLotId",
                filter: "IsDeleted = 0 AND TradeLotId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_TradeLot_Product",
                table: "Lots",
                columns: new[] { "TradeLotId", "ProductId" },
                filter: "IsDeleted = 0 AND TradeLotId IS NOT NULL");

            // The boolean leads and Id orders the matching rows, so egg-producing location types
            // come back as one ordered range.
            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_Active_ProducesEggs",
                table: "LocationTypes",
                columns: new[] { "ProducesEggs", "Id" },
                filter: "IsDeleted = 0");

            // Each Locations flag index ends with (TypeId, Id). For example, CanReceiveEggs = 1
            // with TypeId = 4 is one range, ordered by Id.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_CanReceiveEggs_Type",
                table: "Locations",
                columns: new[] { "CanReceiveEggs", "TypeId", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_CanStoreFinishedProducts_Type",
                table: "Locations",
                columns: new[] { "CanStoreFinishedProducts", "TypeId", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_CanSupplyProductionComponents_Type",
                table: "Locations",
                columns: new[] { "CanSupplyProductionComponents", "TypeId", "Id" },
                filter: "IsDeleted = 0");

            // Only locations that have an EggProducerSiteId are stored, so the range for one site
            // is split by type.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_EggProducerSite_Type",
                table: "Locations",
                columns: new[] { "EggProducerSiteId", "TypeId", "Id" },
                filter: "IsDeleted = 0 AND EggProducerSiteId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_IsActive_Type",
                table: "Locations",
                columns: new[] { "IsActive", "TypeId", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Name",
                table: "Locations",
                columns: new[] { "Name", "Id" },
                filter: "IsDeleted = 0");

            // Handling units without a PackSpecId are left out. The Series and Type versions below
            // keep every non-deleted row.
            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_PackSpec_Identifier",
                table: "HandlingUnits",
                columns: new[] { "PackSpecId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0 AND PackSpecId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_Series_Identifier",
                table: "HandlingUnits",
                columns: new[] { "SeriesId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnits_Active_Type_Identifier",
                table: "HandlingUnits",
                columns: new[] { "HandlingUnitTypeId", "HandlingUnitIdentifier" },
                filter: "IsDeleted = 0");

            // Both orderings of (HandlingUnitId, ProductId). Neither is unique, so one product may
            // appear more than once in a handling unit.
            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_HandlingUnit_Product",
                table: "HandlingUnitProducts",
                columns: new[] { "HandlingUnitId", "ProductId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProducts_Active_Product_HandlingUnit",
                table: "HandlingUnitProducts",
                columns: new[] { "ProductId", "HandlingUnitId" },
                filter: "IsDeleted = 0");

            // Orders employees by Name with Id breaking ties.
            migrationBuilder.CreateIndex(
                name: "IX_Employees_Active_Name",
                table: "Employees",
                columns: new[] { "Name", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderProductMappings_Active_Product_EggGraderProduct",
                table: "EggGraderProductMappings",
                columns: new[] { "ProductId", "EggGraderProductId" },
                filter: "IsDeleted = 0");

            // At most one active mapping per grader product and product.
            migrationBuilder.CreateIndex(
                name: "UX_EggGraderProductMappings_Active_EggGraderProduct_Product",
                table: "EggGraderProductMappings",
                columns: new[] { "EggGraderProductId", "ProductId" },
                unique: true,
                filter: "IsDeleted = 0");

            // At most one active link between a grader and a production system.
            migrationBuilder.CreateIndex(
                name: "UX_EggGraderProductionSystemMappings_Active_EggGrader_System",
                table: "EggGraderProductionSystemMappings",
                columns: new[] { "EggGraderId", "EggProductionSystemId" },
                unique: true,
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_EggGraderLayingHouses_Active_Location_EggGrader",
                table: "EggGraderLayingHouses",
                columns: new[] { "LocationId", "EggGraderId" },
                filter: "IsDeleted = 0");

            // At most one active link between a grader and a laying-house location. The previous
            // index gives location-first access.
            migrationBuilder.CreateIndex(
                name: "UX_EggGraderLayingHouses_Active_EggGrader_Location",
                table: "EggGraderLayingHouses",
                columns: new[] { "EggGraderId", "LocationId" },
                unique: true,
                filter: "IsDeleted = 0");

            // Drivers with no EmployeeId are excluded, and Code sorts the drivers of one employee.
            // The vehicle version that follows works the same way on VehicleId.
            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_Employee_Code",
                table: "Drivers",
                columns: new[] { "EmployeeId", "Code" },
                filter: "IsDeleted = 0 AND EmployeeId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Drivers_Active_Vehicle_Code",
                table: "Drivers",
                columns: new[] { "VehicleId", "Code" },
                filter: "IsDeleted = 0 AND VehicleId IS NOT NULL");

            // This index and the next have the same keys but different filters: each stores only
            // the mappings whose flag is 1. A query must state MovesIncoming = 1, or MovesOutgoing
            // = 1 for the next one, to use them.
            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesIncoming",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesIncoming = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesOutgoing",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesOutgoing = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_Status_Type",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentStatusId", "DocumentTypeId" },
                filter: "IsDeleted = 0");

            // Includes the old and new status, so one document's status history can be read in
            // CreatedAt order without touching the base table.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_Document_CreatedAt",
                table: "DocumentStatusChanges",
                columns: new[] { "DocumentId", "CreatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "OldDocumentStatusId", "NewDocumentStatusId" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentStatusChanges_Active_NewStatus_CreatedAt",
                table: "DocumentStatusChanges",
                columns: new[] { "NewDocumentStatusId", "CreatedAt" },
                filter: "IsDeleted = 0");

            // The Documents customer, supplier, origin and destination indexes share one pattern:
            // (party or location, Date, Id), filtered to rows where that column is set, with type,
            // status, series and number included.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Customer_Date",
                table: "Documents",
                columns: new[] { "CustomerId", "Date", "Id" },
                filter: "IsDeleted = 0 AND CustomerId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            // This index and IX_Documents_Active_Type_Series_Date_Number hold the same four keys
            // in a different order. This one seeks on a date range first; the other seeks on type
            // and series first.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Date_Type_Series_Number",
                table: "Documents",
                columns: new[] { "Date", "DocumentTypeId", "SeriesId", "Number" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentStatusId", "CreatedAt", "UpdatedAt" });

            // UpdatedAt follows the destination, so changes arriving at one location can be read
            // in time order. Documents without a destination are excluded.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Destination_UpdatedAt",
                table: "Documents",
                columns: new[] { "DestinationLocationId", "UpdatedAt" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Date", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_DestinationLocation_Date",
                table: "Documents",
                columns: new[] { "DestinationLocationId", "Date", "Id" },
                filter: "IsDeleted = 0 AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_OriginLocation_Date",
                table: "Documents",
                columns: new[] { "OriginLocationId", "Date", "Id" },
                filter: "IsDeleted = 0 AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            // Only documents linked to another document are stored, keyed by RelatedDocumentId so
            // that a document's dependants can be found.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_RelatedDocument",
                table: "Documents",
                columns: new[] { "RelatedDocumentId", "Id" },
                filter: "IsDeleted = 0 AND RelatedDocumentId IS NOT NULL");

            // Not filtered on DestinationLocationId. Rows with a NULL destination are stored too
            // and sort together within each series.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Series_Destination_UpdatedAt",
                table: "Documents",
                columns: new[] { "SeriesId", "DestinationLocationId", "UpdatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "Date", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Supplier_Date",
                table: "Documents",
                columns: new[] { "SupplierId", "Date", "Id" },
                filter: "IsDeleted = 0 AND SupplierId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "SeriesId", "Number" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Series_Date_Number",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "Date", "Number" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentStatusId", "CreatedAt", "UpdatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Series_UpdatedAt",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "UpdatedAt" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "Number", "DocumentStatusId" });

            // Type, then status, then Date and Id support status-filtered lists of one document
            // type in date order.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Status_Date",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "DocumentStatusId", "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "SeriesId", "Number", "CreatedAt" });

            // Document numbers are unique per type and series among non-deleted documents. For
            // example, type 2, series 5, number 100 can exist once while active; a soft-deleted
            // copy does not block it. Date, status and UpdatedAt are included for number lookups.
            migrationBuilder.CreateIndex(
                name: "UX_Documents_Active_Type_Series_Number",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "SeriesId", "Number" },
                unique: true,
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "DocumentStatusId", "UpdatedAt" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_Document_ProductionBatch",
                table: "DocumentProductionBatches",
                columns: new[] { "DocumentId", "ProductionBatchId" },
                filter: "IsDeleted = 0");

            // The reverse of the preceding index, so the documents that touch one production batch
            // can be found.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentProductionBatches_Active_ProductionBatch_Document",
                table: "DocumentProductionBatches",
                columns: new[] { "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_BOM_Document",
                table: "DocumentLines",
                columns: new[] { "BOMId", "DocumentId" },
                filter: "IsDeleted = 0 AND BOMId IS NOT NULL");

            // Includes both the entered quantity and unit and the main-unit quantity and unit, so
            // per-document product totals come from the index alone.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Document_Product",
                table: "DocumentLines",
                columns: new[] { "DocumentId", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "MainUOMQuantity", "MainUOMId", "UOMId", "Quantity" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_OriginDocument_Document",
                table: "DocumentLines",
                columns: new[] { "OriginDocumentId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentId IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_OriginDocumentLine_Document",
                table: "DocumentLines",
                columns: new[] { "OriginDocumentLineId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginDocumentLineId IS NOT NULL");

            // Product-first, with the same include list as the document-first index, and limited
            // to lines that have a product.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Product_Document",
                table: "DocumentLines",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "MainUOMQuantity", "MainUOMId", "UOMId", "Quantity" });

            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_ProductPackaging_Document",
                table: "DocumentLines",
                columns: new[] { "ProductPackagingId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductPackagingId IS NOT NULL");

            // The IX_DLA_ indexes that start from a handling unit, egg size, lot or product keep
            // only rows where that leading column is set. Each one appends ProductId and
            // DocumentId for narrower seeks.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_DestinationHU_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationHandlingUnitId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND DestinationHandlingUnitId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            // Document-line-first with no NULL filter, so every active allocation of a line is
            // reachable.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_DocumentLine_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentLineId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "ProductId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_EggSize_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "EggSizeId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND EggSizeId IS NOT NULL");

            // One of the widest keys here, at six columns. Id is listed as an included column.
            // Every insert, update or delete on DocumentLineAllocations maintains this index and
            // each other IX_DLA_ index, so their number and width add to write cost.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Destination",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentId", "DestinationLocationId", "ProductId", "ProductPackagingId", "DestinationHandlingUnitId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // The origin-side twin of the previous index: OriginLocationId and
            // OriginHandlingUnitId take the key positions, and the destination columns move to the
            // include list.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ByDocument_Origin",
                table: "DocumentLineAllocations",
                columns: new[] { "DocumentId", "OriginLocationId", "ProductId", "ProductPackagingId", "OriginHandlingUnitId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // Location-first inventory dimensions. Allocations arriving at one location can be
            // read grouped by product, packaging, handling unit and lot. Rows with a NULL
            // destination are not filtered out.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "DestinationLocationId", "ProductId", "ProductPackagingId", "DestinationHandlingUnitId", "LotId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginLocationId", "ProductId", "ProductPackagingId", "OriginHandlingUnitId", "LotId", "DocumentId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // No IS NOT NULL filter on OutputLotId, so allocations without an output lot are
            // stored together under NULL.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_OutputLot",
                table: "DocumentLineAllocations",
                columns: new[] { "OutputLotId", "DocumentId", "ProductId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "ProductionBatchId", "DocumentLineId" });

            // Requires both ProductId and DestinationLocationId. This is the product-first
            // counterpart of the destination-dimensions index, with LotId placed before the
            // handling unit.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_DestinationDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DestinationLocationId", "ProductPackagingId", "LotId", "DestinationHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND DestinationLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "OriginHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_Product_OriginDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "OriginLocationId", "ProductPackagingId", "LotId", "OriginHandlingUnitId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL AND OriginLocationId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "DestinationLocationId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "ProductionBatchId", "DocumentLineId" });

            // Product-first down to batch and document, for tracing where a product's lots and
            // batches were moved. Allocations without a product are left out.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductDims",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "ProductPackagingId", "LotId", "ProductionBatchId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            // Batch-first with no NULL filter. Each batch's allocations are grouped by document,
            // then product and lot.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Inventory_ProductionBatch",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductionBatchId", "DocumentId", "ProductId", "LotId" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Id", "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage", "OutputLotId", "DocumentLineId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Lot_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "LotId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND LotId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_OriginHU_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "OriginHandlingUnitId", "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND OriginHandlingUnitId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId" });

            // The narrowest product-first IX_DLA_ index. Its key is (ProductId, DocumentId), and
            // the include list still carries every location, handling-unit and quantity column.
            migrationBuilder.CreateIndex(
                name: "IX_DLA_Active_Product_Document",
                table: "DocumentLineAllocations",
                columns: new[] { "ProductId", "DocumentId" },
                filter: "IsDeleted = 0 AND ProductId IS NOT NULL")
                .Annotation("SqlServer:Include", new[] { "OriginLocationId", "DestinationLocationId", "OriginHandlingUnitId", "DestinationHandlingUnitId", "ProductPackagingId", "LotId", "Quantity", "MainUOMQuantity", "MainUOMId", "UOMId", "UnitsPerPackage" });

            // Customers without a Gln are excluded. The index is non-unique, so duplicate active
            // GLNs are permitted.
            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_Gln",
                table: "Customers",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_Name",
                table: "Customers",
                columns: new[] { "Name", "Id" },
                filter: "IsDeleted = 0");

            // Same pattern as the Suppliers VAT index: non-unique and skipping NULLs.
            migrationBuilder.CreateIndex(
                name: "IX_Customers_Active_VatNumber",
                table: "Customers",
                column: "VatNumber",
                filter: "IsDeleted = 0 AND VatNumber IS NOT NULL");

            // Narrowed CustomerAddressTypeCode makes this key valid; one customer's addresses are
            // grouped by type code.
            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_Active_Customer_Type",
                table: "CustomerAddresses",
                columns: new[] { "CustomerId", "CustomerAddressTypeCode" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_CustomerAddresses_Active_Gln",
                table: "CustomerAddresses",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            // The Gln index on Company follows the same filtered, non-unique pattern as those on
            // Customers, CustomerAddresses and Carriers.
            migrationBuilder.CreateIndex(
                name: "IX_Company_Active_Gln",
                table: "Company",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_Gln",
                table: "Carriers",
                column: "Gln",
                filter: "IsDeleted = 0 AND Gln IS NOT NULL");

            // Carriers are grouped by their narrowed CarrierTypeCode and ordered by Code within
            // each type.
            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_Type_Code",
                table: "Carriers",
                columns: new[] { "CarrierTypeCode", "Code" },
                filter: "IsDeleted = 0");

            // The last step of Up. Like the other VAT indexes, it is non-unique and skips carriers
            // without a VatNumber.
            migrationBuilder.CreateIndex(
                name: "IX_Carriers_Active_VatNumber",
                table: "Carriers",
                column: "VatNumber",
                filter: "IsDeleted = 0 AND VatNumber IS NOT NULL");
        }
    }
}
