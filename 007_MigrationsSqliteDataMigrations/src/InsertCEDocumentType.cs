/*
 * An Entity Framework Core migration that seeds one DocumentType row with Id 2036 and one SetSet
 * row named "Order.CE.Status" into the SQLite store, and deletes both again when rolled back.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260518093444_InsertCEDocumentType")]
    public partial class InsertCEDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)

        {
            // The two-dimensional values array holds one row whose entries match the columns by
            // position, so adding a column needs a value in the same slot; the sbyte casts box
            // those literals as sbyte rather than int.
            migrationBuilder.InsertData(
                table: "DocumentType",
                columns: [ "Id", "Discount", "ExportedFromEveryday", "FixedAcquisitionPrice", "IsReceiptAsDelNoteEnabled", "IsRetailComplaining", "IsRetailFiscal", "Mode", "Name", "NameDisplay", "NameDisplayCZECH", "NameDisplayENGLISH", "ReserveQuantity", "Sign", "Status", "StockIn", "StockOut", "TransferBetweenStores", "TransferMethod", "WarehouseMode" ],
                values: new object[,] { { 2036, 10, true, false, false, false, false, 1, "C E", "CE", "CE", "CE", true, (sbyte)1, 1, false, (sbyte)-1, false, 4, 3 } })
                ;

            // No Id is given for this row, so Down matches it by Name and would delete every
            // SetSet row with that name.
            migrationBuilder.InsertData(
                table: "SetSet",
                columns: [ "Name", "IsEnabled", "IsParallel" ],
                values: new object[,] { { "Order.CE.Status", false, true } })
                ;
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the same fixed Id 2036 that Up inserted.
            migrationBuilder.DeleteData(
                table: "DocumentType",
                keyColumn: "Id",
                keyValue: 2036)
                ;

            migrationBuilder.DeleteData(
                table: "SetSet",
                keyColumn: "Name",
                keyValue: "Order.CE.Status")
                ;
        }
    }
}
