/*
 * Seeds one terminal screen row into TerminalScreens when the migration is applied, and removes
 * that row again on rollback. Up and Down are tied together only by the hard-coded Guid, so both
 * must use the same value.
 */
using System;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260608154649_InsertPackagingConversionTerminalScreen")]
    public partial class InsertPackagingConversionTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The columns, columnTypes and values arrays line up by position. The row starts
            // inactive and not deleted, with no creating or updating user, and with
            // DateTime.MinValue timestamps, which the datetime2 column type can store.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: ["Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted"],
                columnTypes: ["uniqueidentifier", "nvarchar(max)", "nvarchar(max)", "bit", "uniqueidentifier", "uniqueidentifier", "datetime2", "datetime2", "bit"],
                values: new object[,]
                {
                    {
                        new Guid("d2cacbad-4df7-4941-a1b9-3b51241f153d"),
                        "Conversão de Embalagem",
                        "packagingConversion",
                        false,
                        null,
                        null,
                        DateTime.MinValue,
                        DateTime.MinValue,
                        false
                    },
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Deletes by the same Id literal that Up inserts. If either Guid is edited alone,
            // rollback no longer matches the seeded row and leaves it in the table.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyColumnType: "uniqueidentifier",
                keyValues: [new Guid("d2cacbad-4df7-4941-a1b9-3b51241f153d")]);
        }
    }
}
