/*
 * EF Core migration that adds four single-column, non-unique indexes, one on StockQuantities and
 * three on StockMovements, and removes them again on rollback. Up only creates indexes, so no
 * columns or row data change. Down drops each index by the same name and table it was created
 * with, so the names in both methods must stay identical or rollback fails.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <summary>
    /// WmsApi.A8 — indici seguono le query reali di stock/find-all:
    /// movimenti per articolo/ubicazione/deposito e filtro sul saldo.
    /// Aggiunge solo nuovi indici.
    /// </summary>
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630170848_AddStockMovementQueryIndexes")]
    public partial class AddStockMovementQueryIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Indexes the balance column so a filter on Quantity can seek instead of scanning all
            // of StockQuantities.
            migrationBuilder.CreateIndex(
                name: "IX_StockQuantities_Quantity",
                table: "StockQuantities",
                column: "Quantity");

            // Each StockMovements column gets its own index, so a query filtering on several of
            // these columns together has no single composite index covering it.
            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_CodeArticle",
                table: "StockMovements",
                column: "CodeArticle");

            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_LocationCode",
                table: "StockMovements",
                column: "LocationCode");

            migrationBuilder.CreateIndex(
                name: "IX_StockMovements_WarehouseCode",
                table: "StockMovements",
                column: "WarehouseCode");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops follow the creation order, but the four indexes are independent, so any order
            // works.
            migrationBuilder.DropIndex(
                name: "IX_StockQuantities_Quantity",
                table: "StockQuantities");

            migrationBuilder.DropIndex(
                name: "IX_StockMovements_CodeArticle",
                table: "StockMovements");

            migrationBuilder.DropIndex(
                name: "IX_StockMovements_LocationCode",
                table: "StockMovements");

            migrationBuilder.DropIndex(
                name: "IX_StockMovements_WarehouseCode",
                table: "StockMovements");
        }
    }
}
