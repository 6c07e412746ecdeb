/*
 * Adds three nonclustered indexes to each of 91 tables. Each table gets a CreatedAt index and an
 * UpdatedAt index that hold only rows whose IsDeleted is 0, plus a CreatedAt index over every row.
 * The DbContext attribute ties the migration to AppDbContext, and the Migration attribute's ID
 * places it among that context's migrations. Up issues the CreateIndex calls in order, and the SQL
 * Server provider turns each one into a CREATE INDEX statement whose filter becomes the WHERE
 * clause. Every named table must already have CreatedAt, UpdatedAt and IsDeleted columns when this
 * runs.
 */
#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20260630140340_AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes")]
public partial class AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The filter string goes verbatim into the WHERE clause of a SQL Server filtered index, so
        // only VersionInfos rows with IsDeleted = 0 are stored. SQL Server picks this index only
        // for a query whose own predicate implies IsDeleted = 0. A parameter in place of the
        // literal usually keeps it from matching.
        migrationBuilder.CreateIndex(
            name: "IX_VersionInfos_Active_CreatedAt",
            table: "VersionInfos",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        // UpdatedAt gets only this live-row index. A query that ranges or sorts on UpdatedAt
        // without also restricting IsDeleted = 0 cannot use it and falls back to another access
        // path.
        migrationBuilder.CreateIndex(
            name: "IX_VersionInfos_Active_UpdatedAt",
            table: "VersionInfos",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        // With no filter, every row has an entry, deleted or not. For example, 1,000 VersionInfos
        // rows with 200 soft-deleted give 1,000 entries here and 800 in each Active index.
        migrationBuilder.CreateIndex(
            name: "IX_VersionInfos_CreatedAt",
            table: "VersionInfos",
            column: "CreatedAt");

        // Once a filtered index exists on Vehicles, SQL Server requires any session that inserts,
        // updates or deletes its rows to have settings such as ANSI_NULLS and QUOTED_IDENTIFIER
        // ON. Otherwise the statement fails.
        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_Active_CreatedAt",
            table: "Vehicles",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        // A NULL UpdatedAt, where the column allows one, is still stored in this non-unique index
        // as long as the row's IsDeleted is 0.
        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_Active_UpdatedAt",
            table: "Vehicles",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Vehicles_CreatedAt",
            table: "Vehicles",
            column: "CreatedAt");

        // Setting IsDeleted from 0 to 1 on a Users row removes its entries from both Active
        // indexes in the same statement. Setting it back to 0 re-inserts them, while the plain
        // CreatedAt index keeps the row throughout.
        migrationBuilder.CreateIndex(
            name: "IX_Users_Active_CreatedAt",
            table: "Users",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Users_Active_UpdatedAt",
            table: "Users",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Users_CreatedAt",
            table: "Users",
            column: "CreatedAt");

        // None of these calls passes unique: true, so several UserRoles rows may share a CreatedAt
        // or UpdatedAt value; SQL Server tells them apart by the row locator.
        migrationBuilder.CreateIndex(
            name: "IX_UserRoles_Active_CreatedAt",
            table: "UserRoles",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UserRoles_Active_UpdatedAt",
            table: "UserRoles",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UserRoles_CreatedAt",
            table: "UserRoles",
            column: "CreatedAt");

        // With no ONLINE option, SQL Server builds each index offline and holds a lock that blocks
        // writes to UOMCategory until the build ends. The wait grows with the table's row count.
        migrationBuilder.CreateIndex(
            name: "IX_UOMCategory_Active_CreatedAt",
            table: "UOMCategory",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UOMCategory_Active_UpdatedAt",
            table: "UOMCategory",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UOMCategory_CreatedAt",
            table: "UOMCategory",
            column: "CreatedAt");

        // Any later DropIndex or RenameIndex for UOM must pass exactly these name strings together
        // with the table name "UOM".
        migrationBuilder.CreateIndex(
            name: "IX_UOM_Active_CreatedAt",
            table: "UOM",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_Active_UpdatedAt",
            table: "UOM",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_UOM_CreatedAt",
            table: "UOM",
            column: "CreatedAt");

        // Keys are ascending, but SQL Server can also read a single-column index backward, so
        // ORDER BY CreatedAt DESC on TradeLots can use these indexes as well.
        migrationBuilder.CreateIndex(
            name: "IX_TradeLots_Active_CreatedAt",
            table: "TradeLots",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TradeLots_Active_UpdatedAt",
            table: "TradeLots",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TradeLots_CreatedAt",
            table: "TradeLots",
            column: "CreatedAt");

        // Each index holds only its key column plus the row locator. A TerminalTypes query that
        // needs other columns looks each row up, and over wide ranges the optimizer may choose a
        // scan instead.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_Active_CreatedAt",
            table: "TerminalTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_Active_UpdatedAt",
            table: "TerminalTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTypes_CreatedAt",
            table: "TerminalTypes",
            column: "CreatedAt");

        // If TerminalTemplateScreens lacked any of CreatedAt, UpdatedAt or IsDeleted, this CREATE
        // INDEX would fail with an invalid column error and stop Up at this point.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_Active_CreatedAt",
            table: "TerminalTemplateScreens",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_Active_UpdatedAt",
            table: "TerminalTemplateScreens",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplateScreens_CreatedAt",
            table: "TerminalTemplateScreens",
            column: "CreatedAt");

        // A TerminalTemplates query with WHERE IsDeleted = 0 AND CreatedAt >= @from can match this
        // index, because the literal part of its predicate equals the filter. A query with WHERE
        // CreatedAt >= @from alone can only use IX_TerminalTemplates_CreatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplates_Active_CreatedAt",
            table: "TerminalTemplates",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplates_Active_UpdatedAt",
            table: "TerminalTemplates",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalTemplates_CreatedAt",
            table: "TerminalTemplates",
            column: "CreatedAt");

        // The filter compares IsDeleted with the integer 0. For a bit column, SQL Server converts
        // the literal, so the rows kept are those holding false.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_Active_CreatedAt",
            table: "TerminalStates",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_Active_UpdatedAt",
            table: "TerminalStates",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalStates_CreatedAt",
            table: "TerminalStates",
            column: "CreatedAt");

        // Each insert of a live TerminalScreens row writes three index entries, one per index
        // created here. An insert with IsDeleted = 1 writes only the entry in the plain CreatedAt
        // index.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalScreens_Active_CreatedAt",
            table: "TerminalScreens",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalScreens_Active_UpdatedAt",
            table: "TerminalScreens",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalScreens_CreatedAt",
            table: "TerminalScreens",
            column: "CreatedAt");

        // Changing CreatedAt on a live Terminals row moves its entry in both CreatedAt indexes.
        // Changing only UpdatedAt touches just the Active_UpdatedAt index.
        migrationBuilder.CreateIndex(
            name: "IX_Terminals_Active_CreatedAt",
            table: "Terminals",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_Active_UpdatedAt",
            table: "Terminals",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Terminals_CreatedAt",
            table: "Terminals",
            column: "CreatedAt");

        // On an empty TerminalQuickLocations table the build finishes at once; the three indexes
        // start empty and fill as rows are written.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalQuickLocations_Active_CreatedAt",
            table: "TerminalQuickLocations",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalQuickLocations_Active_UpdatedAt",
            table: "TerminalQuickLocations",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalQuickLocations_CreatedAt",
            table: "TerminalQuickLocations",
            column: "CreatedAt");

        // EF Core runs a SQL Server migration inside one transaction by default. If creating any
        // TerminalPrinters index fails, the indexes already created earlier in Up are rolled back
        // with it.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_Active_CreatedAt",
            table: "TerminalPrinters",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_Active_UpdatedAt",
            table: "TerminalPrinters",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalPrinters_CreatedAt",
            table: "TerminalPrinters",
            column: "CreatedAt");

        // The filter is SQL text, not a C# expression, so renaming the IsDeleted property in the
        // model does not change it. The text must name the column as it exists in
        // TerminalDocumentTemplateRules.
        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_Active_CreatedAt",
            table: "TerminalDocumentTemplateRules",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_Active_UpdatedAt",
            table: "TerminalDocumentTemplateRules",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_TerminalDocumentTemplateRules_CreatedAt",
            table: "TerminalDocumentTemplateRules",
            column: "CreatedAt");

        // If Suppliers holds 40 rows with 4 soft-deleted, each Active index lists 36 entries and
        // IX_Suppliers_CreatedAt lists 40. A query for recent live suppliers can then read the
        // smaller index.
        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_Active_CreatedAt",
            table: "Suppliers",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_Active_UpdatedAt",
            table: "Suppliers",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Suppliers_CreatedAt",
            table: "Suppliers",
            column: "CreatedAt");

        // SQL Server keeps filtered statistics with each Active index on SupplierProductTypes. Row
        // estimates from these indexes therefore count only rows with IsDeleted = 0.
        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_Active_CreatedAt",
            table: "SupplierProductTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_Active_UpdatedAt",
            table: "SupplierProductTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_SupplierProductTypes_CreatedAt",
            table: "SupplierProductTypes",
            column: "CreatedAt");

        // No call depends on another, so reordering these StockTrackingTypes calls, or whole table
        // groups, changes only which statement would fail first.
        migrationBuilder.CreateIndex(
            name: "IX_StockTrackingTypes_Active_CreatedAt",
            table: "StockTrackingTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_StockTrackingTypes_Active_UpdatedAt",
            table: "StockTrackingTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_StockTrackingTypes_CreatedAt",
            table: "StockTrackingTypes",
            column: "CreatedAt");

        // No schema argument is passed, so the generated statement names Series unqualified and
        // SQL Server resolves it in the connecting user's default schema.
        migrationBuilder.CreateIndex(
            name: "IX_Series_Active_CreatedAt",
            table: "Series",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        // This index and IX_Series_Active_CreatedAt share one filter, so both always contain the
        // same Series rows, each ordered by a different column.
        migrationBuilder.CreateIndex(
            name: "IX_Series_Active_UpdatedAt",
            table: "Series",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Series_CreatedAt",
            table: "Series",
            column: "CreatedAt");

        // If SequenceCounters holds 50 rows with 5 soft-deleted, the two Active indexes hold 45
        // entries each and the plain index holds 50, for 140 entries in total.
        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_Active_CreatedAt",
            table: "SequenceCounters",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_Active_UpdatedAt",
            table: "SequenceCounters",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_SequenceCounters_CreatedAt",
            table: "SequenceCounters",
            column: "CreatedAt");

        // These indexes change no query text. Roles queries gain from them only when the generated
        // SQL filters or sorts on CreatedAt or UpdatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_Roles_Active_CreatedAt",
            table: "Roles",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Roles_Active_UpdatedAt",
            table: "Roles",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Roles_CreatedAt",
            table: "Roles",
            column: "CreatedAt");

        // RolePermissions queries that must return soft-deleted rows can use only
        // IX_RolePermissions_CreatedAt, because both Active indexes leave those rows out.
        migrationBuilder.CreateIndex(
            name: "IX_RolePermissions_Active_CreatedAt",
            table: "RolePermissions",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_RolePermissions_Active_UpdatedAt",
            table: "RolePermissions",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_RolePermissions_CreatedAt",
            table: "RolePermissions",
            column: "CreatedAt");

        // Building three indexes means three separate reads of ProductUoms. The filtered builds
        // still read every row, because IsDeleted must be tested on each one.
        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_Active_CreatedAt",
            table: "ProductUoms",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_Active_UpdatedAt",
            table: "ProductUoms",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductUoms_CreatedAt",
            table: "ProductUoms",
            column: "CreatedAt");

        // If all 10 ProductTypes rows are live, all three indexes hold 10 entries. The filtered
        // ones become smaller than the plain one only once rows are soft-deleted.
        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_Active_CreatedAt",
            table: "ProductTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_Active_UpdatedAt",
            table: "ProductTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductTypes_CreatedAt",
            table: "ProductTypes",
            column: "CreatedAt");

        // A real DELETE of a ProductSuppliers row removes it from all three indexes. Only the
        // IsDeleted value decides whether the row belongs in the Active ones.
        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_Active_CreatedAt",
            table: "ProductSuppliers",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_Active_UpdatedAt",
            table: "ProductSuppliers",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductSuppliers_CreatedAt",
            table: "ProductSuppliers",
            column: "CreatedAt");

        // A TOP query on live Products ordered by CreatedAt can read Active_CreatedAt entries in
        // key order and stop after the requested count, instead of sorting the table.
        migrationBuilder.CreateIndex(
            name: "IX_Products_Active_CreatedAt",
            table: "Products",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Products_Active_UpdatedAt",
            table: "Products",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Products_CreatedAt",
            table: "Products",
            column: "CreatedAt");

        // A ProductPackagings range such as CreatedAt BETWEEN two constants becomes a seek on
        // whichever CreatedAt index the optimizer picks, reading only the keys inside the range.
        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_Active_CreatedAt",
            table: "ProductPackagings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_Active_UpdatedAt",
            table: "ProductPackagings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagings_CreatedAt",
            table: "ProductPackagings",
            column: "CreatedAt");

        // Sessions that write to ProductPackagingLines while this offline build runs wait on its
        // lock. On a large table those waits may exceed their command timeouts.
        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_Active_CreatedAt",
            table: "ProductPackagingLines",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_Active_UpdatedAt",
            table: "ProductPackagingLines",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductPackagingLines_CreatedAt",
            table: "ProductPackagingLines",
            column: "CreatedAt");

        // Live rows sit in both CreatedAt indexes. With 300 live and 20 deleted
        // ProductLocationStockSettings rows, that gives 300 plus 320 CreatedAt entries.
        migrationBuilder.CreateIndex(
            name: "IX_ProductLocationStockSettings_Active_CreatedAt",
            table: "ProductLocationStockSettings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductLocationStockSettings_Active_UpdatedAt",
            table: "ProductLocationStockSettings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductLocationStockSettings_CreatedAt",
            table: "ProductLocationStockSettings",
            column: "CreatedAt");

        // ALTER INDEX cannot change an index filter. A later change to any of these
        // ProductionStates definitions needs the index dropped and created again.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionStates_Active_CreatedAt",
            table: "ProductionStates",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionStates_Active_UpdatedAt",
            table: "ProductionStates",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionStates_CreatedAt",
            table: "ProductionStates",
            column: "CreatedAt");

        // A NULL IsDeleted, where the column allows one, fails the test IsDeleted = 0, so such
        // ProductionRunSupplyStatuses rows appear only in the plain CreatedAt index.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyStatuses_Active_CreatedAt",
            table: "ProductionRunSupplyStatuses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyStatuses_Active_UpdatedAt",
            table: "ProductionRunSupplyStatuses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyStatuses_CreatedAt",
            table: "ProductionRunSupplyStatuses",
            column: "CreatedAt");

        // A query with WHERE IsDeleted = 0 AND UpdatedAt > @since can seek Active_UpdatedAt from
        // @since onward. With 5,000 live ProductionRunSupplyBatches rows and 50 changed since
        // then, it reads about 50 keys.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_Active_CreatedAt",
            table: "ProductionRunSupplyBatches",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_Active_UpdatedAt",
            table: "ProductionRunSupplyBatches",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplyBatches_CreatedAt",
            table: "ProductionRunSupplyBatches",
            column: "CreatedAt");

        // A ProductionRunSupplies query that asks for IsDeleted = 1 gets nothing from the Active
        // indexes. Only the plain CreatedAt index or a scan can serve it.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_Active_CreatedAt",
            table: "ProductionRunSupplies",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_Active_UpdatedAt",
            table: "ProductionRunSupplies",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunSupplies_CreatedAt",
            table: "ProductionRunSupplies",
            column: "CreatedAt");

        // SQL Server accepts only simple predicates in an index filter: comparisons, IN and AND.
        // OR, functions and computed columns are rejected, so the filter text here must stay that
        // simple.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunStatuses_Active_CreatedAt",
            table: "ProductionRunStatuses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunStatuses_Active_UpdatedAt",
            table: "ProductionRunStatuses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunStatuses_CreatedAt",
            table: "ProductionRunStatuses",
            column: "CreatedAt");

        // Suppose ProductionRuns has 2,000 rows, 1,900 of them live, and 20 live runs were created
        // in one day. A seek on IX_ProductionRuns_Active_CreatedAt for that day reads 20 entries
        // rather than scanning 2,000 rows.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_Active_CreatedAt",
            table: "ProductionRuns",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_Active_UpdatedAt",
            table: "ProductionRuns",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRuns_CreatedAt",
            table: "ProductionRuns",
            column: "CreatedAt");

        // Each index has a single key column. A ProductionRunProducts query that restricts
        // IsDeleted = 0 but sorts by some other column gets no order from these indexes.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_Active_CreatedAt",
            table: "ProductionRunProducts",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_Active_UpdatedAt",
            table: "ProductionRunProducts",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProducts_CreatedAt",
            table: "ProductionRunProducts",
            column: "CreatedAt");

        // No INCLUDE columns are given. Selecting any ProductionRunProductionOrders column besides
        // the key adds one lookup per returned row.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_Active_CreatedAt",
            table: "ProductionRunProductionOrders",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_Active_UpdatedAt",
            table: "ProductionRunProductionOrders",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductionOrders_CreatedAt",
            table: "ProductionRunProductionOrders",
            column: "CreatedAt");

        // The Active_UpdatedAt key is the last-update time. Each write that changes UpdatedAt on a
        // live ProductionRunProductBatches row moves that row's entry to a new place in the index.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_Active_CreatedAt",
            table: "ProductionRunProductBatches",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_Active_UpdatedAt",
            table: "ProductionRunProductBatches",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunProductBatches_CreatedAt",
            table: "ProductionRunProductBatches",
            column: "CreatedAt");

        // A soft delete that sets IsDeleted = 1 and also updates UpdatedAt on a ProductionRunBoxes
        // row takes the row out of both Active indexes. The row stays in the plain index under its
        // unchanged CreatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_Active_CreatedAt",
            table: "ProductionRunBoxes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_Active_UpdatedAt",
            table: "ProductionRunBoxes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionRunBoxes_CreatedAt",
            table: "ProductionRunBoxes",
            column: "CreatedAt");

        // A predicate written IsDeleted = @p normally keeps these ProductionBatches Active indexes
        // out of the plan, unless the plan is compiled for the value, as with OPTION (RECOMPILE).
        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_Active_CreatedAt",
            table: "ProductionBatches",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_Active_UpdatedAt",
            table: "ProductionBatches",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductionBatches_CreatedAt",
            table: "ProductionBatches",
            column: "CreatedAt");

        // The table name ProductHandlingUnitTypeMapping is singular, and each index name copies it
        // exactly. Any later drop must use these names character for character.
        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_Active_CreatedAt",
            table: "ProductHandlingUnitTypeMapping",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_Active_UpdatedAt",
            table: "ProductHandlingUnitTypeMapping",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductHandlingUnitTypeMapping_CreatedAt",
            table: "ProductHandlingUnitTypeMapping",
            column: "CreatedAt");

        // If all 120 ProductEggSizeMappings rows are live, each of the three indexes holds 120
        // entries.
        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_Active_CreatedAt",
            table: "ProductEggSizeMappings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_Active_UpdatedAt",
            table: "ProductEggSizeMappings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_ProductEggSizeMappings_CreatedAt",
            table: "ProductEggSizeMappings",
            column: "CreatedAt");

        // Each Active index holds one entry per live PackSpecWarehouses row, so a COUNT of live
        // rows can be read from either one with the same result.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_Active_CreatedAt",
            table: "PackSpecWarehouses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_Active_UpdatedAt",
            table: "PackSpecWarehouses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecWarehouses_CreatedAt",
            table: "PackSpecWarehouses",
            column: "CreatedAt");

        // The plain index can still serve a PackSpecs query restricted to IsDeleted = 0. Each
        // entry then needs a lookup to test IsDeleted, because that column is not in the index.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_Active_CreatedAt",
            table: "PackSpecs",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_Active_UpdatedAt",
            table: "PackSpecs",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecs_CreatedAt",
            table: "PackSpecs",
            column: "CreatedAt");

        // PackSpecProducts rows with equal CreatedAt share a key. Within that key their order
        // follows the row locator, not insertion order.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_Active_CreatedAt",
            table: "PackSpecProducts",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_Active_UpdatedAt",
            table: "PackSpecProducts",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecProducts_CreatedAt",
            table: "PackSpecProducts",
            column: "CreatedAt");

        // SQL Server refuses to drop a column that an index filter references. Removing IsDeleted
        // from PackSpecOperationTypes later requires dropping both Active indexes first.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_Active_CreatedAt",
            table: "PackSpecOperationTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_Active_UpdatedAt",
            table: "PackSpecOperationTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecOperationTypes_CreatedAt",
            table: "PackSpecOperationTypes",
            column: "CreatedAt");

        // Changing the type of CreatedAt or UpdatedAt on PackSpecMaterials through ALTER COLUMN
        // fails while these indexes depend on it. They must be dropped before the change and
        // created again after it.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_Active_CreatedAt",
            table: "PackSpecMaterials",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_Active_UpdatedAt",
            table: "PackSpecMaterials",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecMaterials_CreatedAt",
            table: "PackSpecMaterials",
            column: "CreatedAt");

        // If PackSpecLevels has 8 rows with 3 soft-deleted, the indexes hold 5, 5 and 8 entries.
        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_Active_CreatedAt",
            table: "PackSpecLevels",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_Active_UpdatedAt",
            table: "PackSpecLevels",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackSpecLevels_CreatedAt",
            table: "PackSpecLevels",
            column: "CreatedAt");

        // Paging live PackagingMaterialAllocations by CreatedAt with OFFSET and FETCH can walk
        // Active_CreatedAt in key order. Each later page still reads past all the skipped keys.
        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_Active_CreatedAt",
            table: "PackagingMaterialAllocations",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_Active_UpdatedAt",
            table: "PackagingMaterialAllocations",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_PackagingMaterialAllocations_CreatedAt",
            table: "PackagingMaterialAllocations",
            column: "CreatedAt");

        // A row inserted into OfflineShipments with IsDeleted already 1 stays out of both Active
        // indexes while that value holds. By date it can be found only through
        // IX_OfflineShipments_CreatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipments_Active_CreatedAt",
            table: "OfflineShipments",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipments_Active_UpdatedAt",
            table: "OfflineShipments",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipments_CreatedAt",
            table: "OfflineShipments",
            column: "CreatedAt");

        // Index entries change in the same statement as the OfflineShipmentLines row. A query
        // right after a soft delete already finds the Active indexes without that row.
        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLines_Active_CreatedAt",
            table: "OfflineShipmentLines",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLines_Active_UpdatedAt",
            table: "OfflineShipmentLines",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLines_CreatedAt",
            table: "OfflineShipmentLines",
            column: "CreatedAt");

        // One UPDATE that flips IsDeleted to 1 on 500 OfflineShipmentLineAllocations rows also
        // deletes 1,000 entries across the two Active indexes.
        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLineAllocations_Active_CreatedAt",
            table: "OfflineShipmentLineAllocations",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLineAllocations_Active_UpdatedAt",
            table: "OfflineShipmentLineAllocations",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_OfflineShipmentLineAllocations_CreatedAt",
            table: "OfflineShipmentLineAllocations",
            column: "CreatedAt");

        // A LotTypes query with IsDeleted = 0 AND CreatedAt > x covers this filter. A query with
        // CreatedAt > x alone does not, so it cannot use this index.
        migrationBuilder.CreateIndex(
            name: "IX_LotTypes_Active_CreatedAt",
            table: "LotTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_LotTypes_Active_UpdatedAt",
            table: "LotTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_LotTypes_CreatedAt",
            table: "LotTypes",
            column: "CreatedAt");

        // With 10,000 Lots rows and 1,000 deleted, a one-day range over all rows can still seek
        // IX_Lots_CreatedAt and read only that day's keys, live and deleted together.
        migrationBuilder.CreateIndex(
            name: "IX_Lots_Active_CreatedAt",
            table: "Lots",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_Active_UpdatedAt",
            table: "Lots",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Lots_CreatedAt",
            table: "Lots",
            column: "CreatedAt");

        // Rows already in LocationTypes are indexed during the build. Rows written later are added
        // as part of each write.
        migrationBuilder.CreateIndex(
            name: "IX_LocationTypes_Active_CreatedAt",
            table: "LocationTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_LocationTypes_Active_UpdatedAt",
            table: "LocationTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_LocationTypes_CreatedAt",
            table: "LocationTypes",
            column: "CreatedAt");

        // SQL Server rejects a query that hints IX_Locations_Active_CreatedAt but lacks IsDeleted
        // = 0, because that index cannot return every row the query needs.
        migrationBuilder.CreateIndex(
            name: "IX_Locations_Active_CreatedAt",
            table: "Locations",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_Active_UpdatedAt",
            table: "Locations",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Locations_CreatedAt",
            table: "Locations",
            column: "CreatedAt");

        // Live and deleted HandlingUnitTypes rows with equal CreatedAt sit side by side in the
        // plain index; IsDeleted plays no part in its ordering.
        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitTypes_Active_CreatedAt",
            table: "HandlingUnitTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitTypes_Active_UpdatedAt",
            table: "HandlingUnitTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitTypes_CreatedAt",
            table: "HandlingUnitTypes",
            column: "CreatedAt");

        // If HandlingUnits had 1,000,000 rows with 900,000 soft-deleted, each Active index would
        // hold 100,000 entries against 1,000,000 in the plain one.
        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_Active_CreatedAt",
            table: "HandlingUnits",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_Active_UpdatedAt",
            table: "HandlingUnits",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnits_CreatedAt",
            table: "HandlingUnits",
            column: "CreatedAt");

        // MAX(UpdatedAt) over live HandlingUnitProducts, with IsDeleted = 0 in the query, can be
        // read from the last entry of Active_UpdatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_Active_CreatedAt",
            table: "HandlingUnitProducts",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_Active_UpdatedAt",
            table: "HandlingUnitProducts",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_HandlingUnitProducts_CreatedAt",
            table: "HandlingUnitProducts",
            column: "CreatedAt");

        // No fill factor, compression or filegroup is passed, so each Employees index takes the
        // database defaults for these.
        migrationBuilder.CreateIndex(
            name: "IX_Employees_Active_CreatedAt",
            table: "Employees",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_Active_UpdatedAt",
            table: "Employees",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Employees_CreatedAt",
            table: "Employees",
            column: "CreatedAt");

        // When EggSizes is empty or holds only deleted rows, its two Active indexes have no
        // entries and cost nothing on writes until a live row appears.
        migrationBuilder.CreateIndex(
            name: "IX_EggSizes_Active_CreatedAt",
            table: "EggSizes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggSizes_Active_UpdatedAt",
            table: "EggSizes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggSizes_CreatedAt",
            table: "EggSizes",
            column: "CreatedAt");

        // If all 25 EggProductionSystems rows are soft-deleted, the Active indexes hold 0 entries
        // each and the plain index holds 25.
        migrationBuilder.CreateIndex(
            name: "IX_EggProductionSystems_Active_CreatedAt",
            table: "EggProductionSystems",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggProductionSystems_Active_UpdatedAt",
            table: "EggProductionSystems",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggProductionSystems_CreatedAt",
            table: "EggProductionSystems",
            column: "CreatedAt");

        // The _Active_ part is only text in the name. The filter argument alone decides which
        // EggProducerSites rows each index holds.
        migrationBuilder.CreateIndex(
            name: "IX_EggProducerSites_Active_CreatedAt",
            table: "EggProducerSites",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggProducerSites_Active_UpdatedAt",
            table: "EggProducerSites",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggProducerSites_CreatedAt",
            table: "EggProducerSites",
            column: "CreatedAt");

        // A query ordering live EggGrades by CreatedAt and then by another column gets the
        // CreatedAt order from this index. It still has to sort rows with equal CreatedAt by the
        // second column.
        migrationBuilder.CreateIndex(
            name: "IX_EggGrades_Active_CreatedAt",
            table: "EggGrades",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGrades_Active_UpdatedAt",
            table: "EggGrades",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGrades_CreatedAt",
            table: "EggGrades",
            column: "CreatedAt");

        // Both Active indexes on EggGraderTypes use the same filter, so they hold identical row
        // sets in different key orders.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderTypes_Active_CreatedAt",
            table: "EggGraderTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderTypes_Active_UpdatedAt",
            table: "EggGraderTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderTypes_CreatedAt",
            table: "EggGraderTypes",
            column: "CreatedAt");

        // Queries that list EggGraders rows by last update, deleted ones included, have no
        // UpdatedAt index to use. Only the live-row version exists.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_Active_CreatedAt",
            table: "EggGraders",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_Active_UpdatedAt",
            table: "EggGraders",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraders_CreatedAt",
            table: "EggGraders",
            column: "CreatedAt");

        // With 400 live and 100 deleted EggGraderProducts rows, the indexes hold 400, 400 and 500
        // entries, or 1,300 in all.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_Active_CreatedAt",
            table: "EggGraderProducts",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_Active_UpdatedAt",
            table: "EggGraderProducts",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProducts_CreatedAt",
            table: "EggGraderProducts",
            column: "CreatedAt");

        // Index names are unique per table in SQL Server, not per database. The same suffixes used
        // on EggGraderProductMappings and the other tables therefore do not clash.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_Active_CreatedAt",
            table: "EggGraderProductMappings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_Active_UpdatedAt",
            table: "EggGraderProductMappings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductMappings_CreatedAt",
            table: "EggGraderProductMappings",
            column: "CreatedAt");

        // Each index keys on one column. An EggGraderProductionSystemMappings query by CreatedAt
        // plus a mapping column can seek the date range but tests the other column row by row.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_Active_CreatedAt",
            table: "EggGraderProductionSystemMappings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_Active_UpdatedAt",
            table: "EggGraderProductionSystemMappings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderProductionSystemMappings_CreatedAt",
            table: "EggGraderProductionSystemMappings",
            column: "CreatedAt");

        // With 60 live and 60 deleted EggGraderLayingHouses rows, each Active index holds 60
        // entries against 120 in the plain one.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_Active_CreatedAt",
            table: "EggGraderLayingHouses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_Active_UpdatedAt",
            table: "EggGraderLayingHouses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderLayingHouses_CreatedAt",
            table: "EggGraderLayingHouses",
            column: "CreatedAt");

        // An EggGraderEquipments row restored by setting IsDeleted back to 0 re-enters both Active
        // indexes under its current CreatedAt and UpdatedAt.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_Active_CreatedAt",
            table: "EggGraderEquipments",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_Active_UpdatedAt",
            table: "EggGraderEquipments",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipments_CreatedAt",
            table: "EggGraderEquipments",
            column: "CreatedAt");

        // Each row written to EggGraderEquipmentConsumables, bulk loads included, now also
        // maintains these indexes. A large load costs more than before this migration.
        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_Active_CreatedAt",
            table: "EggGraderEquipmentConsumables",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_Active_UpdatedAt",
            table: "EggGraderEquipmentConsumables",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggGraderEquipmentConsumables_CreatedAt",
            table: "EggGraderEquipmentConsumables",
            column: "CreatedAt");

        // If EggDefects is a heap, each entry points to its row by physical row id. If it has a
        // clustered index, each entry carries the clustered key instead.
        migrationBuilder.CreateIndex(
            name: "IX_EggDefects_Active_CreatedAt",
            table: "EggDefects",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggDefects_Active_UpdatedAt",
            table: "EggDefects",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_EggDefects_CreatedAt",
            table: "EggDefects",
            column: "CreatedAt");

        // A Drivers query that compares UpdatedAt with a constant and IsDeleted with 0 can seek
        // Active_UpdatedAt. One that compares UpdatedAt with another column cannot seek it.
        migrationBuilder.CreateIndex(
            name: "IX_Drivers_Active_CreatedAt",
            table: "Drivers",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_Active_UpdatedAt",
            table: "Drivers",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Drivers_CreatedAt",
            table: "Drivers",
            column: "CreatedAt");

        // If DocumentTypes holds 12 rows with 2 soft-deleted, the indexes hold 10, 10 and 12
        // entries.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypes_Active_CreatedAt",
            table: "DocumentTypes",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypes_Active_UpdatedAt",
            table: "DocumentTypes",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypes_CreatedAt",
            table: "DocumentTypes",
            column: "CreatedAt");

        // SQL Server caps index names at 128 characters. The next name, 54 characters long, is the
        // longest in Up.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_Active_CreatedAt",
            table: "DocumentTypeDocumentStatusMappings",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_Active_UpdatedAt",
            table: "DocumentTypeDocumentStatusMappings",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentTypeDocumentStatusMappings_CreatedAt",
            table: "DocumentTypeDocumentStatusMappings",
            column: "CreatedAt");

        // Both DocumentStatuses Active calls must carry the same filter text; if only one is
        // edited, the two indexes stop holding the same rows.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatuses_Active_CreatedAt",
            table: "DocumentStatuses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatuses_Active_UpdatedAt",
            table: "DocumentStatuses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatuses_CreatedAt",
            table: "DocumentStatuses",
            column: "CreatedAt");

        // A DocumentStatusChanges row whose UpdatedAt is never rewritten keeps its
        // Active_UpdatedAt entry in place.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_Active_CreatedAt",
            table: "DocumentStatusChanges",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_Active_UpdatedAt",
            table: "DocumentStatusChanges",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentStatusChanges_CreatedAt",
            table: "DocumentStatusChanges",
            column: "CreatedAt");

        // The 50 newest live Documents, ordered by CreatedAt DESC, can be read from the last 50
        // entries of Active_CreatedAt scanned backward, whatever the table's size.
        migrationBuilder.CreateIndex(
            name: "IX_Documents_Active_CreatedAt",
            table: "Documents",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_Active_UpdatedAt",
            table: "Documents",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Documents_CreatedAt",
            table: "Documents",
            column: "CreatedAt");

        // Truncating DocumentProductionBatches empties all three indexes. They stay defined and
        // fill again as new rows are written.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_Active_CreatedAt",
            table: "DocumentProductionBatches",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_Active_UpdatedAt",
            table: "DocumentProductionBatches",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentProductionBatches_CreatedAt",
            table: "DocumentProductionBatches",
            column: "CreatedAt");

        // A join that filters DocumentLines by CreatedAt can seek these indexes for the date part.
        // The join columns themselves are not part of any key created here.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_Active_CreatedAt",
            table: "DocumentLines",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_Active_UpdatedAt",
            table: "DocumentLines",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLines_CreatedAt",
            table: "DocumentLines",
            column: "CreatedAt");

        // With 900 live and 300 deleted DocumentLineAllocations rows, the two Active indexes hold
        // 900 entries each and the plain index holds 1,200.
        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_Active_CreatedAt",
            table: "DocumentLineAllocations",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_Active_UpdatedAt",
            table: "DocumentLineAllocations",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_DocumentLineAllocations_CreatedAt",
            table: "DocumentLineAllocations",
            column: "CreatedAt");

        // A query for live Customers with IsDeleted = 0 AND CreatedAt < x seeks Active_CreatedAt
        // from its first key up to x.
        migrationBuilder.CreateIndex(
            name: "IX_Customers_Active_CreatedAt",
            table: "Customers",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Customers_Active_UpdatedAt",
            table: "Customers",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Customers_CreatedAt",
            table: "Customers",
            column: "CreatedAt");

        // Tools that connect with QUOTED_IDENTIFIER OFF fail when they write to CustomerAddresses
        // once these filtered indexes exist.
        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_Active_CreatedAt",
            table: "CustomerAddresses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_Active_UpdatedAt",
            table: "CustomerAddresses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_CustomerAddresses_CreatedAt",
            table: "CustomerAddresses",
            column: "CreatedAt");

        // If Countries has 200 rows and none is deleted, all three indexes hold 200 entries, and
        // the filtered ones save no space.
        migrationBuilder.CreateIndex(
            name: "IX_Countries_Active_CreatedAt",
            table: "Countries",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Countries_Active_UpdatedAt",
            table: "Countries",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Countries_CreatedAt",
            table: "Countries",
            column: "CreatedAt");

        // The table is Company, while the two Active names use Companies. Any later DropIndex for
        // these must pass exactly these strings with table "Company".
        migrationBuilder.CreateIndex(
            name: "IX_Companies_Active_CreatedAt",
            table: "Company",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Companies_Active_UpdatedAt",
            table: "Company",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        // This unfiltered index uses the Company prefix, so the three indexes on this table do not
        // share one name prefix. A name search must try both prefixes.
        migrationBuilder.CreateIndex(
            name: "IX_Company_CreatedAt",
            table: "Company",
            column: "CreatedAt");

        // Carriers rows soft-deleted later leave both Active indexes but remain in
        // IX_Carriers_CreatedAt. Date queries over all carriers still find them there.
        migrationBuilder.CreateIndex(
            name: "IX_Carriers_Active_CreatedAt",
            table: "Carriers",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_Active_UpdatedAt",
            table: "Carriers",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Carriers_CreatedAt",
            table: "Carriers",
            column: "CreatedAt");

        // For BOMs with 30 rows and 6 deleted, the Active indexes hold 24 entries each and the
        // plain one holds 30.
        migrationBuilder.CreateIndex(
            name: "IX_BOMs_Active_CreatedAt",
            table: "BOMs",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_BOMs_Active_UpdatedAt",
            table: "BOMs",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_BOMs_CreatedAt",
            table: "BOMs",
            column: "CreatedAt");

        // Every BOMLines write that changes CreatedAt, UpdatedAt or IsDeleted now updates up to
        // three extra index structures in the same statement.
        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_Active_CreatedAt",
            table: "BOMLines",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_Active_UpdatedAt",
            table: "BOMLines",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_BOMLines_CreatedAt",
            table: "BOMLines",
            column: "CreatedAt");

        // Addresses is the last table in Up. Once its three indexes exist, all 273 CreateIndex
        // calls have run.
        migrationBuilder.CreateIndex(
            name: "IX_Addresses_Active_CreatedAt",
            table: "Addresses",
            column: "CreatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Addresses_Active_UpdatedAt",
            table: "Addresses",
            column: "UpdatedAt",
            filter: "IsDeleted = 0");

        migrationBuilder.CreateIndex(
            name: "IX_Addresses_CreatedAt",
            table: "Addresses",
            column: "CreatedAt");
    }
}
