/*
 * Seeds one row into the TerminalScreens table when the migration is applied, and removes that row
 * again when it is rolled back. Up and Down use the same fixed Guid, so Down deletes exactly the
 * row Up inserted. Changing the Guid in only one of them would leave the row in place after a
 * rollback.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260608154624_InsertPackagingConversionTerminalScreen")]
    public partial class InsertPackagingConversionTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row is inserted inactive, with null creator and updater and both timestamps set
            // to DateTime's minimum value. Each columnTypes entry matches the column at the same
            // position: Guids and dates are stored as TEXT, and bools as INTEGER.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted" },
                columnTypes: new[] { "TEXT", "TEXT", "TEXT", "INTEGER", "TEXT", "TEXT", "TEXT", "TEXT", "INTEGER" },
                values: new object[,]
                {
                    { new Guid("D2CACBAD-4DF7-4941-A1B9-3B51241F153D"), "Conversão de Embalagem", "packagingConversion", false, null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matching only on the TEXT Id column removes this one row and leaves any other screen
            // rows untouched.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyColumnType: "TEXT",
                keyValues: new object[]
                {
                    new Guid("D2CACBAD-4DF7-4941-A1B9-3B51241F153D")
                });
        }
    }
}
