/*
 * Reverts a schema step by removing three named indexes from each of a long list of SQL Server
 * tables: one named for Active with CreatedAt, one for Active with UpdatedAt, and one for
 * CreatedAt alone. Down is the only method in this part of the partial class. EF Core calls it
 * when the database is moved back to a migration earlier than this one, and then removes this
 * migration's row from its history table. The calls share no state and none passes a value to
 * another, so each block can be read alone. Tables are visited in descending, case-insensitive
 * name order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // VersionInfos opens the list. SQL Server keeps index names unique only within a
            // table, so each DropIndex passes the table as well as the name. EF Core's SQL Server
            // generator turns each call into DROP INDEX [name] ON [table].
            migrationBuilder.DropIndex(
                name: "IX_VersionInfos_Active_CreatedAt",
                table: "VersionInfos");

            migrationBuilder.DropIndex(
                name: "IX_VersionInfos_Active_UpdatedAt",
                table: "VersionInfos");

            // Each table's block ends with the index named for CreatedAt alone. No call in Down
            // targets an index named for UpdatedAt alone, so every table carries three drops, not
            // four.
            migrationBuilder.DropIndex(
                name: "IX_VersionInfos_CreatedAt",
                table: "VersionInfos");

            // No schema argument is passed, so the generated statement leaves the table
            // unqualified. SQL Server then resolves it against the connecting user's default
            // schema, and a table in another schema would not be found.
            migrationBuilder.DropIndex(
                name: "IX_Vehicles_Active_CreatedAt",
                table: "Vehicles");

            migrationBuilder.DropIndex(
                name: "IX_Vehicles_Active_UpdatedAt",
                table: "Vehicles");

            migrationBuilder.DropIndex(
                name: "IX_Vehicles_CreatedAt",
                table: "Vehicles");

            // Users comes before UserRoles because the comparison ignores case and s sorts after
            // r. Keep that rule when adding a table so each block stays easy to find.
            migrationBuilder.DropIndex(
                name: "IX_Users_Active_CreatedAt",
                table: "Users");

            migrationBuilder.DropIndex(
                name: "IX_Users_Active_UpdatedAt",
                table: "Users");

            migrationBuilder.DropIndex(
                name: "IX_Users_CreatedAt",
                table: "Users");

            // After this block four tables and twelve indexes have been dropped; every table costs
            // exactly three calls.
            migrationBuilder.DropIndex(
                name: "IX_UserRoles_Active_CreatedAt",
                table: "UserRoles");

            migrationBuilder.DropIndex(
                name: "IX_UserRoles_Active_UpdatedAt",
                table: "UserRoles");

            migrationBuilder.DropIndex(
                name: "IX_UserRoles_CreatedAt",
                table: "UserRoles");

            // UOMCategory and UOM are singular, upper-case table names. The table argument must
            // match the name the table actually has, not a pluralized form, or the drop fails.
            migrationBuilder.DropIndex(
                name: "IX_UOMCategory_Active_CreatedAt",
                table: "UOMCategory");

            migrationBuilder.DropIndex(
                name: "IX_UOMCategory_Active_UpdatedAt",
                table: "UOMCategory");

            migrationBuilder.DropIndex(
                name: "IX_UOMCategory_CreatedAt",
                table: "UOMCategory");

            // UOMCategory sorts ahead of UOM because, once the shared UOM prefix is equal, the
            // longer name is the larger one and the list runs downward.
            migrationBuilder.DropIndex(
                name: "IX_UOM_Active_CreatedAt",
                table: "UOM");

            migrationBuilder.DropIndex(
                name: "IX_UOM_Active_UpdatedAt",
                table: "UOM");

            migrationBuilder.DropIndex(
                name: "IX_UOM_CreatedAt",
                table: "UOM");

            // Dropping an index removes only the index structure. The rows and columns of
            // TradeLots stay as they are, so reverting loses no data, only lookup paths that
            // queries may have used.
            migrationBuilder.DropIndex(
                name: "IX_TradeLots_Active_CreatedAt",
                table: "TradeLots");

            migrationBuilder.DropIndex(
                name: "IX_TradeLots_Active_UpdatedAt",
                table: "TradeLots");

            migrationBuilder.DropIndex(
                name: "IX_TradeLots_CreatedAt",
                table: "TradeLots");

            // The Terminal tables follow as a run of nine, from TerminalTypes down to
            // TerminalDocumentTemplateRules, all with the same three drops.
            migrationBuilder.DropIndex(
                name: "IX_TerminalTypes_Active_CreatedAt",
                table: "TerminalTypes");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTypes_Active_UpdatedAt",
                table: "TerminalTypes");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTypes_CreatedAt",
                table: "TerminalTypes");

            // If this index was already removed by hand, the DROP INDEX raises an error and the
            // revert stops. Down does no existence check before any drop.
            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplateScreens_Active_CreatedAt",
                table: "TerminalTemplateScreens");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplateScreens_Active_UpdatedAt",
                table: "TerminalTemplateScreens");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplateScreens_CreatedAt",
                table: "TerminalTemplateScreens");

            // Unless transactions are suppressed, EF Core runs a migration's commands inside one
            // transaction. A failure at this or any later drop therefore rolls back the drops made
            // before it.
            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplates_Active_CreatedAt",
                table: "TerminalTemplates");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplates_Active_UpdatedAt",
                table: "TerminalTemplates");

            migrationBuilder.DropIndex(
                name: "IX_TerminalTemplates_CreatedAt",
                table: "TerminalTemplates");

            // After this block eleven tables and thirty-three indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_TerminalStates_Active_CreatedAt",
                table: "TerminalStates");

            migrationBuilder.DropIndex(
                name: "IX_TerminalStates_Active_UpdatedAt",
                table: "TerminalStates");

            migrationBuilder.DropIndex(
                name: "IX_TerminalStates_CreatedAt",
                table: "TerminalStates");

            // TerminalScreens and TerminalTemplateScreens are separate tables with their own
            // indexes. The full table name sits inside each index name, which keeps the two sets
            // distinct.
            migrationBuilder.DropIndex(
                name: "IX_TerminalScreens_Active_CreatedAt",
                table: "TerminalScreens");

            migrationBuilder.DropIndex(
                name: "IX_TerminalScreens_Active_UpdatedAt",
                table: "TerminalScreens");

            migrationBuilder.DropIndex(
                name: "IX_TerminalScreens_CreatedAt",
                table: "TerminalScreens");

            // Terminals comes after TerminalScreens because, with the shared prefix equal, the
            // shorter name sorts lower.
            migrationBuilder.DropIndex(
                name: "IX_Terminals_Active_CreatedAt",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_Active_UpdatedAt",
                table: "Terminals");

            migrationBuilder.DropIndex(
                name: "IX_Terminals_CreatedAt",
                table: "Terminals");

            // Repeating a DropIndex for the same name and table would fail the second time,
            // because the first call already removed the index. Each name and table pair appears
            // once.
            migrationBuilder.DropIndex(
                name: "IX_TerminalQuickLocations_Active_CreatedAt",
                table: "TerminalQuickLocations");

            migrationBuilder.DropIndex(
                name: "IX_TerminalQuickLocations_Active_UpdatedAt",
                table: "TerminalQuickLocations");

            migrationBuilder.DropIndex(
                name: "IX_TerminalQuickLocations_CreatedAt",
                table: "TerminalQuickLocations");

            // After this block fifteen tables and forty-five indexes have been removed.
            migrationBuilder.DropIndex(
                name: "IX_TerminalPrinters_Active_CreatedAt",
                table: "TerminalPrinters");

            migrationBuilder.DropIndex(
                name: "IX_TerminalPrinters_Active_UpdatedAt",
                table: "TerminalPrinters");

            migrationBuilder.DropIndex(
                name: "IX_TerminalPrinters_CreatedAt",
                table: "TerminalPrinters");

            // This block ends the Terminal run. Each index name is the table name placed between
            // IX_ and a suffix, but renaming a table in SQL Server does not rename its indexes.
            // The strings here must follow the names stored in the database.
            migrationBuilder.DropIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_CreatedAt",
                table: "TerminalDocumentTemplateRules");

            migrationBuilder.DropIndex(
                name: "IX_TerminalDocumentTemplateRules_Active_UpdatedAt",
                table: "TerminalDocumentTemplateRules");

            migrationBuilder.DropIndex(
                name: "IX_TerminalDocumentTemplateRules_CreatedAt",
                table: "TerminalDocumentTemplateRules");

            // Suppliers precedes SupplierProductTypes because, case ignored, the s after Supplier
            // is larger than the p of Product.
            migrationBuilder.DropIndex(
                name: "IX_Suppliers_Active_CreatedAt",
                table: "Suppliers");

            migrationBuilder.DropIndex(
                name: "IX_Suppliers_Active_UpdatedAt",
                table: "Suppliers");

            migrationBuilder.DropIndex(
                name: "IX_Suppliers_CreatedAt",
                table: "Suppliers");

            // Like every block, this one drops the two Active-named indexes before the CreatedAt
            // one. The three drops are independent, so that order follows only the sort of the
            // names within a table.
            migrationBuilder.DropIndex(
                name: "IX_SupplierProductTypes_Active_CreatedAt",
                table: "SupplierProductTypes");

            migrationBuilder.DropIndex(
                name: "IX_SupplierProductTypes_Active_UpdatedAt",
                table: "SupplierProductTypes");

            migrationBuilder.DropIndex(
                name: "IX_SupplierProductTypes_CreatedAt",
                table: "SupplierProductTypes");

            // After this block nineteen tables and fifty-seven indexes are gone.
            migrationBuilder.DropIndex(
                name: "IX_StockTrackingTypes_Active_CreatedAt",
                table: "StockTrackingTypes");

            migrationBuilder.DropIndex(
                name: "IX_StockTrackingTypes_Active_UpdatedAt",
                table: "StockTrackingTypes");

            migrationBuilder.DropIndex(
                name: "IX_StockTrackingTypes_CreatedAt",
                table: "StockTrackingTypes");

            // Series sorts ahead of SequenceCounters because r is larger than q at the third
            // letter.
            migrationBuilder.DropIndex(
                name: "IX_Series_Active_CreatedAt",
                table: "Series");

            migrationBuilder.DropIndex(
                name: "IX_Series_Active_UpdatedAt",
                table: "Series");

            migrationBuilder.DropIndex(
                name: "IX_Series_CreatedAt",
                table: "Series");

            // Dropping these indexes does not touch the values stored in SequenceCounters. Only
            // reads that relied on the indexes are affected.
            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_Active_CreatedAt",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_Active_UpdatedAt",
                table: "SequenceCounters");

            migrationBuilder.DropIndex(
                name: "IX_SequenceCounters_CreatedAt",
                table: "SequenceCounters");

            // Roles and RolePermissions follow the same rule as Users and UserRoles: the plural s
            // outranks the p that starts the second word.
            migrationBuilder.DropIndex(
                name: "IX_Roles_Active_CreatedAt",
                table: "Roles");

            migrationBuilder.DropIndex(
                name: "IX_Roles_Active_UpdatedAt",
                table: "Roles");

            migrationBuilder.DropIndex(
                name: "IX_Roles_CreatedAt",
                table: "Roles");

            // After this block twenty-three tables and sixty-nine indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_RolePermissions_Active_CreatedAt",
                table: "RolePermissions");

            migrationBuilder.DropIndex(
                name: "IX_RolePermissions_Active_UpdatedAt",
                table: "RolePermissions");

            migrationBuilder.DropIndex(
                name: "IX_RolePermissions_CreatedAt",
                table: "RolePermissions");

            // ProductUoms writes Uoms in mixed case, while UOM and UOMCategory above are upper
            // case. Each table argument is passed with the exact spelling of its own table.
            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_Active_CreatedAt",
                table: "ProductUoms");

            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_Active_UpdatedAt",
                table: "ProductUoms");

            migrationBuilder.DropIndex(
                name: "IX_ProductUoms_CreatedAt",
                table: "ProductUoms");

            // On a case-insensitive collation the case of these names does not decide the match.
            // Keeping the exact spelling still matters on a database with a case-sensitive
            // collation.
            migrationBuilder.DropIndex(
                name: "IX_ProductTypes_Active_CreatedAt",
                table: "ProductTypes");

            migrationBuilder.DropIndex(
                name: "IX_ProductTypes_Active_UpdatedAt",
                table: "ProductTypes");

            migrationBuilder.DropIndex(
                name: "IX_ProductTypes_CreatedAt",
                table: "ProductTypes");

            // ProductSuppliers and SupplierProductTypes are different tables despite sharing
            // words, and each has its own three indexes.
            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_Active_CreatedAt",
                table: "ProductSuppliers");

            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_Active_UpdatedAt",
                table: "ProductSuppliers");

            migrationBuilder.DropIndex(
                name: "IX_ProductSuppliers_CreatedAt",
                table: "ProductSuppliers");

            // Products comes after ProductSuppliers because it is the shorter name with the same
            // start. It comes before ProductPackagings because s outranks p.
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_CreatedAt",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_UpdatedAt",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_CreatedAt",
                table: "Products");

            // After this block twenty-eight tables and eighty-four indexes have been removed.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_Active_CreatedAt",
                table: "ProductPackagings");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_Active_UpdatedAt",
                table: "ProductPackagings");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagings_CreatedAt",
                table: "ProductPackagings");

            // ProductPackagingLines follows ProductPackagings because, at the first differing
            // letter, the s of Packagings outranks the l of Lines.
            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_Active_CreatedAt",
                table: "ProductPackagingLines");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_Active_UpdatedAt",
                table: "ProductPackagingLines");

            migrationBuilder.DropIndex(
                name: "IX_ProductPackagingLines_CreatedAt",
                table: "ProductPackagingLines");

            // ProductLocationStockSettings comes before the Production tables because, case
            // ignored, the l after Product outranks the i of Production.
            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_Active_CreatedAt",
                table: "ProductLocationStockSettings");

            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_Active_UpdatedAt",
                table: "ProductLocationStockSettings");

            migrationBuilder.DropIndex(
                name: "IX_ProductLocationStockSettings_CreatedAt",
                table: "ProductLocationStockSettings");

            // Eleven Production tables follow, from ProductionStates down to ProductionBatches,
            // each with three drops.
            migrationBuilder.DropIndex(
                name: "IX_ProductionStates_Active_CreatedAt",
                table: "ProductionStates");

            migrationBuilder.DropIndex(
                name: "IX_ProductionStates_Active_UpdatedAt",
                table: "ProductionStates");

            migrationBuilder.DropIndex(
                name: "IX_ProductionStates_CreatedAt",
                table: "ProductionStates");

            // After this block thirty-two tables and ninety-six indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyStatuses_Active_CreatedAt",
                table: "ProductionRunSupplyStatuses");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyStatuses_Active_UpdatedAt",
                table: "ProductionRunSupplyStatuses");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyStatuses_CreatedAt",
                table: "ProductionRunSupplyStatuses");

            // DROP INDEX takes a schema lock on its table while it runs, so each block briefly
            // blocks other work on that table.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_Active_CreatedAt",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_Active_UpdatedAt",
                table: "ProductionRunSupplyBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplyBatches_CreatedAt",
                table: "ProductionRunSupplyBatches");

            // ProductionRunSupplies comes after ProductionRunSupplyBatches because, case ignored,
            // the y of Supply outranks the i of Supplies.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_CreatedAt",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_Active_UpdatedAt",
                table: "ProductionRunSupplies");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunSupplies_CreatedAt",
                table: "ProductionRunSupplies");

            // Several tables end in Statuses: ProductionRunStatuses, ProductionRunSupplyStatuses
            // and DocumentStatuses. Each is a separate table and is named in full in both
            // arguments.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunStatuses_Active_CreatedAt",
                table: "ProductionRunStatuses");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunStatuses_Active_UpdatedAt",
                table: "ProductionRunStatuses");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunStatuses_CreatedAt",
                table: "ProductionRunStatuses");

            // After this block thirty-six tables and one hundred eight indexes are gone.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_CreatedAt",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_Active_UpdatedAt",
                table: "ProductionRuns");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRuns_CreatedAt",
                table: "ProductionRuns");

            // ProductionRunProducts precedes ProductionRunProductionOrders because s outranks i
            // right after the shared ProductionRunProduct prefix.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_CreatedAt",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_Active_UpdatedAt",
                table: "ProductionRunProducts");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProducts_CreatedAt",
                table: "ProductionRunProducts");

            // Each index name repeats the full table name, so names here run long. SQL Server
            // accepts index names of up to 128 characters, well above these.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductionOrders_Active_CreatedAt",
                table: "ProductionRunProductionOrders");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductionOrders_Active_UpdatedAt",
                table: "ProductionRunProductionOrders");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductionOrders_CreatedAt",
                table: "ProductionRunProductionOrders");

            // ProductionRunProductBatches comes after ProductionRunProductionOrders because, case
            // ignored, i outranks b at the first differing letter.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_Active_CreatedAt",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_Active_UpdatedAt",
                table: "ProductionRunProductBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunProductBatches_CreatedAt",
                table: "ProductionRunProductBatches");

            // This block ends the ProductionRun tables. After it, forty tables and one hundred
            // twenty indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_ProductionRunBoxes_Active_CreatedAt",
                table: "ProductionRunBoxes");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunBoxes_Active_UpdatedAt",
                table: "ProductionRunBoxes");

            migrationBuilder.DropIndex(
                name: "IX_ProductionRunBoxes_CreatedAt",
                table: "ProductionRunBoxes");

            // ProductionBatches ends the Production run. It sorts below every ProductionRun table
            // because b is lower than r.
            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_CreatedAt",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_Active_UpdatedAt",
                table: "ProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_ProductionBatches_CreatedAt",
                table: "ProductionBatches");

            // This table name is singular, Mapping, while ProductEggSizeMappings below is plural.
            // Each table argument keeps its own form, and the index names follow it.
            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_CreatedAt",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMapping_Active_UpdatedAt",
                table: "ProductHandlingUnitTypeMapping");

            migrationBuilder.DropIndex(
                name: "IX_ProductHandlingUnitTypeMapping_CreatedAt",
                table: "ProductHandlingUnitTypeMapping");

            // After this block the Product tables are done: forty-three tables and one hundred
            // twenty-nine indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_Active_CreatedAt",
                table: "ProductEggSizeMappings");

            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_Active_UpdatedAt",
                table: "ProductEggSizeMappings");

            migrationBuilder.DropIndex(
                name: "IX_ProductEggSizeMappings_CreatedAt",
                table: "ProductEggSizeMappings");

            // Six PackSpec tables follow, PackSpecWarehouses through PackSpecLevels, each dropped
            // with the same three calls.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecWarehouses_Active_CreatedAt",
                table: "PackSpecWarehouses");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecWarehouses_Active_UpdatedAt",
                table: "PackSpecWarehouses");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecWarehouses_CreatedAt",
                table: "PackSpecWarehouses");

            // PackSpecs sorts below PackSpecWarehouses because s is lower than w. It sorts above
            // PackSpecProducts because s outranks p.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecs_Active_CreatedAt",
                table: "PackSpecs");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecs_Active_UpdatedAt",
                table: "PackSpecs");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecs_CreatedAt",
                table: "PackSpecs");

            // After this block forty-six tables and one hundred thirty-eight indexes are gone.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_Active_CreatedAt",
                table: "PackSpecProducts");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_Active_UpdatedAt",
                table: "PackSpecProducts");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecProducts_CreatedAt",
                table: "PackSpecProducts");

            // Each drop is a plain DropIndex with a name and a table only. Removing an index needs
            // no column list or option, so none is given.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecOperationTypes_Active_CreatedAt",
                table: "PackSpecOperationTypes");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecOperationTypes_Active_UpdatedAt",
                table: "PackSpecOperationTypes");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecOperationTypes_CreatedAt",
                table: "PackSpecOperationTypes");

            // Down removes only the indexes it names. An index whose name is absent from this list
            // stays in the database after the revert.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecMaterials_Active_CreatedAt",
                table: "PackSpecMaterials");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecMaterials_Active_UpdatedAt",
                table: "PackSpecMaterials");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecMaterials_CreatedAt",
                table: "PackSpecMaterials");

            // This block ends the PackSpec tables. After it, forty-nine tables and one hundred
            // forty-seven indexes have been dropped.
            migrationBuilder.DropIndex(
                name: "IX_PackSpecLevels_Active_CreatedAt",
                table: "PackSpecLevels");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecLevels_Active_UpdatedAt",
                table: "PackSpecLevels");

            migrationBuilder.DropIndex(
                name: "IX_PackSpecLevels_CreatedAt",
                table: "PackSpecLevels");

            // PackagingMaterialAllocations follows the PackSpec tables because, case ignored, the
            // a after Pack is lower than s.
            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_Active_CreatedAt",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_Active_UpdatedAt",
                table: "PackagingMaterialAllocations");

            migrationBuilder.DropIndex(
                name: "IX_PackagingMaterialAllocations_CreatedAt",
                table: "PackagingMaterialAllocations");

            // Three OfflineShipment tables follow, from OfflineShipments down to
            // OfflineShipmentLineAllocations, in descending name order.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_CreatedAt",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_Active_UpdatedAt",
                table: "OfflineShipments");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipments_CreatedAt",
                table: "OfflineShipments");

            // After this block fifty-two tables and one hundred fifty-six indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_Active_CreatedAt",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_Active_UpdatedAt",
                table: "OfflineShipmentLines");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLines_CreatedAt",
                table: "OfflineShipmentLines");

            // OfflineShipmentLineAllocations comes last of the three because a is lower than s
            // after the shared OfflineShipmentLine prefix.
            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_CreatedAt",
                table: "OfflineShipmentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_Active_UpdatedAt",
                table: "OfflineShipmentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_OfflineShipmentLineAllocations_CreatedAt",
                table: "OfflineShipmentLineAllocations");

            // LotTypes precedes Lots because t outranks s at the fourth letter.
            migrationBuilder.DropIndex(
                name: "IX_LotTypes_Active_CreatedAt",
                table: "LotTypes");

            migrationBuilder.DropIndex(
                name: "IX_LotTypes_Active_UpdatedAt",
                table: "LotTypes");

            migrationBuilder.DropIndex(
                name: "IX_LotTypes_CreatedAt",
                table: "LotTypes");

            // After this block fifty-five tables and one hundred sixty-five indexes are gone.
            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_CreatedAt",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_UpdatedAt",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_CreatedAt",
                table: "Lots");

            // LocationTypes and Locations follow the same pattern as LotTypes and Lots: the Types
            // table sorts first because t outranks s.
            migrationBuilder.DropIndex(
                name: "IX_LocationTypes_Active_CreatedAt",
                table: "LocationTypes");

            migrationBuilder.DropIndex(
                name: "IX_LocationTypes_Active_UpdatedAt",
                table: "LocationTypes");

            migrationBuilder.DropIndex(
                name: "IX_LocationTypes_CreatedAt",
                table: "LocationTypes");

            // Dropping these indexes changes no row in Locations. Queries filtered or sorted by
            // the indexed columns still return the same results, only possibly more slowly.
            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_CreatedAt",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_UpdatedAt",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_CreatedAt",
                table: "Locations");

            // Three HandlingUnit tables follow. HandlingUnitTypes, HandlingUnits and
            // HandlingUnitProducts are ordered by t, s and p after the shared HandlingUnit prefix.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitTypes_Active_CreatedAt",
                table: "HandlingUnitTypes");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitTypes_Active_UpdatedAt",
                table: "HandlingUnitTypes");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitTypes_CreatedAt",
                table: "HandlingUnitTypes");

            // After this block fifty-nine tables and one hundred seventy-seven indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_Active_CreatedAt",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_Active_UpdatedAt",
                table: "HandlingUnits");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnits_CreatedAt",
                table: "HandlingUnits");

            // HandlingUnitProducts is distinct from ProductHandlingUnitTypeMapping above. Each
            // carries its own full table name inside every index name.
            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_Active_CreatedAt",
                table: "HandlingUnitProducts");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_Active_UpdatedAt",
                table: "HandlingUnitProducts");

            migrationBuilder.DropIndex(
                name: "IX_HandlingUnitProducts_CreatedAt",
                table: "HandlingUnitProducts");

            // Employees sorts above the Egg tables because, case ignored, m is higher than g.
            migrationBuilder.DropIndex(
                name: "IX_Employees_Active_CreatedAt",
                table: "Employees");

            migrationBuilder.DropIndex(
                name: "IX_Employees_Active_UpdatedAt",
                table: "Employees");

            migrationBuilder.DropIndex(
                name: "IX_Employees_CreatedAt",
                table: "Employees");

            // Egg tables fill the next stretch, thirteen in all, from EggSizes down to EggDefects.
            migrationBuilder.DropIndex(
                name: "IX_EggSizes_Active_CreatedAt",
                table: "EggSizes");

            migrationBuilder.DropIndex(
                name: "IX_EggSizes_Active_UpdatedAt",
                table: "EggSizes");

            migrationBuilder.DropIndex(
                name: "IX_EggSizes_CreatedAt",
                table: "EggSizes");

            // EggProductionSystems comes before EggProducerSites because t outranks e right after
            // the shared EggProduc prefix.
            migrationBuilder.DropIndex(
                name: "IX_EggProductionSystems_Active_CreatedAt",
                table: "EggProductionSystems");

            migrationBuilder.DropIndex(
                name: "IX_EggProductionSystems_Active_UpdatedAt",
                table: "EggProductionSystems");

            migrationBuilder.DropIndex(
                name: "IX_EggProductionSystems_CreatedAt",
                table: "EggProductionSystems");

            // After this block sixty-four tables and one hundred ninety-two indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_EggProducerSites_Active_CreatedAt",
                table: "EggProducerSites");

            migrationBuilder.DropIndex(
                name: "IX_EggProducerSites_Active_UpdatedAt",
                table: "EggProducerSites");

            migrationBuilder.DropIndex(
                name: "IX_EggProducerSites_CreatedAt",
                table: "EggProducerSites");

            // EggGrades precedes the EggGrader tables because s outranks r after the shared
            // EggGrade prefix.
            migrationBuilder.DropIndex(
                name: "IX_EggGrades_Active_CreatedAt",
                table: "EggGrades");

            migrationBuilder.DropIndex(
                name: "IX_EggGrades_Active_UpdatedAt",
                table: "EggGrades");

            migrationBuilder.DropIndex(
                name: "IX_EggGrades_CreatedAt",
                table: "EggGrades");

            // Eight EggGrader tables follow, from EggGraderTypes down to
            // EggGraderEquipmentConsumables.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderTypes_Active_CreatedAt",
                table: "EggGraderTypes");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderTypes_Active_UpdatedAt",
                table: "EggGraderTypes");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderTypes_CreatedAt",
                table: "EggGraderTypes");

            // EggGraders sits between EggGraderTypes and EggGraderProducts: s is lower than t and
            // higher than p.
            migrationBuilder.DropIndex(
                name: "IX_EggGraders_Active_CreatedAt",
                table: "EggGraders");

            migrationBuilder.DropIndex(
                name: "IX_EggGraders_Active_UpdatedAt",
                table: "EggGraders");

            migrationBuilder.DropIndex(
                name: "IX_EggGraders_CreatedAt",
                table: "EggGraders");

            // After this block sixty-eight tables and two hundred four indexes have been removed.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProducts_Active_CreatedAt",
                table: "EggGraderProducts");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProducts_Active_UpdatedAt",
                table: "EggGraderProducts");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProducts_CreatedAt",
                table: "EggGraderProducts");

            // EggGraderProductMappings precedes EggGraderProductionSystemMappings because m
            // outranks i after the shared EggGraderProduct prefix.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_Active_CreatedAt",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_Active_UpdatedAt",
                table: "EggGraderProductMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductMappings_CreatedAt",
                table: "EggGraderProductMappings");

            // This is one of the longest table names in Down, and its index names add IX_ and a
            // suffix of up to seventeen characters. Every such name stays well below SQL Server's
            // 128-character identifier limit.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductionSystemMappings_Active_CreatedAt",
                table: "EggGraderProductionSystemMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductionSystemMappings_Active_UpdatedAt",
                table: "EggGraderProductionSystemMappings");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderProductionSystemMappings_CreatedAt",
                table: "EggGraderProductionSystemMappings");

            // EggGraderLayingHouses comes below the Product names because l is lower than p. It
            // comes above the Equipment pair because l outranks e.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_Active_CreatedAt",
                table: "EggGraderLayingHouses");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_Active_UpdatedAt",
                table: "EggGraderLayingHouses");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderLayingHouses_CreatedAt",
                table: "EggGraderLayingHouses");

            // After this block seventy-two tables and two hundred sixteen indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipments_Active_CreatedAt",
                table: "EggGraderEquipments");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipments_Active_UpdatedAt",
                table: "EggGraderEquipments");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipments_CreatedAt",
                table: "EggGraderEquipments");

            // EggGraderEquipmentConsumables follows EggGraderEquipments because c is lower than s
            // after the shared EggGraderEquipment prefix.
            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipmentConsumables_Active_CreatedAt",
                table: "EggGraderEquipmentConsumables");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipmentConsumables_Active_UpdatedAt",
                table: "EggGraderEquipmentConsumables");

            migrationBuilder.DropIndex(
                name: "IX_EggGraderEquipmentConsumables_CreatedAt",
                table: "EggGraderEquipmentConsumables");

            // EggDefects ends the Egg tables. It sorts below the EggGrade names because d is lower
            // than g.
            migrationBuilder.DropIndex(
                name: "IX_EggDefects_Active_CreatedAt",
                table: "EggDefects");

            migrationBuilder.DropIndex(
                name: "IX_EggDefects_Active_UpdatedAt",
                table: "EggDefects");

            migrationBuilder.DropIndex(
                name: "IX_EggDefects_CreatedAt",
                table: "EggDefects");

            // After this block seventy-five tables and two hundred twenty-five indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_Drivers_Active_CreatedAt",
                table: "Drivers");

            migrationBuilder.DropIndex(
                name: "IX_Drivers_Active_UpdatedAt",
                table: "Drivers");

            migrationBuilder.DropIndex(
                name: "IX_Drivers_CreatedAt",
                table: "Drivers");

            // Eight Document tables follow, from DocumentTypes down to DocumentLineAllocations.
            migrationBuilder.DropIndex(
                name: "IX_DocumentTypes_Active_CreatedAt",
                table: "DocumentTypes");

            migrationBuilder.DropIndex(
                name: "IX_DocumentTypes_Active_UpdatedAt",
                table: "DocumentTypes");

            migrationBuilder.DropIndex(
                name: "IX_DocumentTypes_CreatedAt",
                table: "DocumentTypes");

            // At thirty-four characters this is the longest table name in Down. It is written out
            // in full in both arguments of all three calls.
            migrationBuilder.DropIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_Active_CreatedAt",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_Active_UpdatedAt",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_CreatedAt",
                table: "DocumentTypeDocumentStatusMappings");

            // DocumentStatuses precedes DocumentStatusChanges because e outranks c after the
            // shared DocumentStatus prefix.
            migrationBuilder.DropIndex(
                name: "IX_DocumentStatuses_Active_CreatedAt",
                table: "DocumentStatuses");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatuses_Active_UpdatedAt",
                table: "DocumentStatuses");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatuses_CreatedAt",
                table: "DocumentStatuses");

            // After this block seventy-nine tables and two hundred thirty-seven indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_Active_CreatedAt",
                table: "DocumentStatusChanges");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_Active_UpdatedAt",
                table: "DocumentStatusChanges");

            migrationBuilder.DropIndex(
                name: "IX_DocumentStatusChanges_CreatedAt",
                table: "DocumentStatusChanges");

            // Documents sorts below DocumentStatusChanges because it is the shorter name with the
            // same start. It sorts above DocumentProductionBatches because s outranks p.
            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_CreatedAt",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_UpdatedAt",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_CreatedAt",
                table: "Documents");

            // DocumentProductionBatches and ProductionBatches are separate tables. Each keeps its
            // own prefix in the index names, so dropping one set leaves the other untouched.
            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_Active_CreatedAt",
                table: "DocumentProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_Active_UpdatedAt",
                table: "DocumentProductionBatches");

            migrationBuilder.DropIndex(
                name: "IX_DocumentProductionBatches_CreatedAt",
                table: "DocumentProductionBatches");

            // After this block eighty-two tables and two hundred forty-six indexes are gone.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_CreatedAt",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_UpdatedAt",
                table: "DocumentLines");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_CreatedAt",
                table: "DocumentLines");

            // DocumentLineAllocations follows DocumentLines because a is lower than s after the
            // shared DocumentLine prefix.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_Active_CreatedAt",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_Active_UpdatedAt",
                table: "DocumentLineAllocations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_CreatedAt",
                table: "DocumentLineAllocations");

            // Customers precedes CustomerAddresses because s outranks a after the shared Customer
            // prefix.
            migrationBuilder.DropIndex(
                name: "IX_Customers_Active_CreatedAt",
                table: "Customers");

            migrationBuilder.DropIndex(
                name: "IX_Customers_Active_UpdatedAt",
                table: "Customers");

            migrationBuilder.DropIndex(
                name: "IX_Customers_CreatedAt",
                table: "Customers");

            // After this block eighty-five tables and two hundred fifty-five indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_Active_CreatedAt",
                table: "CustomerAddresses");

            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_Active_UpdatedAt",
                table: "CustomerAddresses");

            migrationBuilder.DropIndex(
                name: "IX_CustomerAddresses_CreatedAt",
                table: "CustomerAddresses");

            // Countries sorts above Company because u outranks m at the third letter.
            migrationBuilder.DropIndex(
                name: "IX_Countries_Active_CreatedAt",
                table: "Countries");

            migrationBuilder.DropIndex(
                name: "IX_Countries_Active_UpdatedAt",
                table: "Countries");

            migrationBuilder.DropIndex(
                name: "IX_Countries_CreatedAt",
                table: "Countries");

            // The table is Company, singular, but the two Active index names use Companies while
            // the CreatedAt index uses Company. Each string must equal the name stored in the
            // database, so the three are not interchangeable.
            migrationBuilder.DropIndex(
                name: "IX_Companies_Active_CreatedAt",
                table: "Company");

            migrationBuilder.DropIndex(
                name: "IX_Companies_Active_UpdatedAt",
                table: "Company");

            migrationBuilder.DropIndex(
                name: "IX_Company_CreatedAt",
                table: "Company");

            // After this block eighty-eight tables and two hundred sixty-four indexes have been
            // dropped.
            migrationBuilder.DropIndex(
                name: "IX_Carriers_Active_CreatedAt",
                table: "Carriers");

            migrationBuilder.DropIndex(
                name: "IX_Carriers_Active_UpdatedAt",
                table: "Carriers");

            migrationBuilder.DropIndex(
                name: "IX_Carriers_CreatedAt",
                table: "Carriers");

            // BOMs and BOMLines use upper-case BOM. BOMs comes first because s outranks l, case
            // ignored.
            migrationBuilder.DropIndex(
                name: "IX_BOMs_Active_CreatedAt",
                table: "BOMs");

            migrationBuilder.DropIndex(
                name: "IX_BOMs_Active_UpdatedAt",
                table: "BOMs");

            migrationBuilder.DropIndex(
                name: "IX_BOMs_CreatedAt",
                table: "BOMs");

            // After this block ninety tables and two hundred seventy indexes have been dropped,
            // leaving only Addresses.
            migrationBuilder.DropIndex(
                name: "IX_BOMLines_Active_CreatedAt",
                table: "BOMLines");

            migrationBuilder.DropIndex(
                name: "IX_BOMLines_Active_UpdatedAt",
                table: "BOMLines");

            migrationBuilder.DropIndex(
                name: "IX_BOMLines_CreatedAt",
                table: "BOMLines");

            // Addresses is last. Its three drops bring the total to ninety-one tables and two
            // hundred seventy-three indexes, after which Down returns with no further work.
            migrationBuilder.DropIndex(
                name: "IX_Addresses_Active_CreatedAt",
                table: "Addresses");

            migrationBuilder.DropIndex(
                name: "IX_Addresses_Active_UpdatedAt",
                table: "Addresses");

            migrationBuilder.DropIndex(
                name: "IX_Addresses_CreatedAt",
                table: "Addresses");
        }
    }
}
