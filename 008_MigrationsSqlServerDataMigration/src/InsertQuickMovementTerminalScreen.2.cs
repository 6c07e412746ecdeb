/*
 * Adds one terminal screen row to dbo.T_D_TerminalScreens when applied and deletes it by its
 * screen code when reverted. The DbContext attribute binds it to AppDbContext, and the Migration
 * id places it in sequence with the other migrations.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260612161754_InsertQuickMovementTerminalScreen")]
    public class InsertQuickMovementTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Values map to columns by position, so IsActive is true, IsSystem and IsPublic are
            // true, and DisplayOrder is 8; reordering one array without the other shifts every
            // value.
            migrationBuilder.InsertData(
                schema: "dbo",
                table: "T_D_TerminalScreens",
                columns: new[] { "ScreenCode", "ScreenName", "ScreenDescription", "ScreenBFF", "ScreenController", "IsActive", "IsDeleted", "IsFavorite", "IsSystem", "IsPublic", "DisplayOrder", "HasIcon" },
                values: new object[] { "QuickMovementTerminal", "Quick Movement Terminal", "", "Mill.InventoryManagement.Terminal", "QuickMovement", true, false, false, true, true, 8, false });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Removes every row whose ScreenCode is QuickMovementTerminal, so this reverts Up
            // cleanly only while that code identifies the inserted row alone.
            migrationBuilder.DeleteData(
                schema: "dbo",
                table: "T_D_TerminalScreens",
                keyColumn: "ScreenCode",
                keyValue: "QuickMovementTerminal");
        }
    }
}
