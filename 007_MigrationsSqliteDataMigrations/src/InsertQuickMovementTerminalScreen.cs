/*
 * Adds one fixed row to the TerminalScreens table when the migration is applied and deletes it
 * when rolled back. Up and Down share only the row's Guid, so both must use the same value for
 * rollback to find the row.
 */
using System;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class InsertQuickMovementTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row starts inactive, with no creating or updating user and both timestamps at
            // DateTime's minimum value.
            migrationBuilder.InsertData(
                table: "TerminalScreens",
                columns: new[] { "Id", "Name", "Code", "IsActive", "CreatedByUserId", "UpdatedByUserId", "CreatedAt", "UpdatedAt", "IsDeleted" },
                values: new object[,]
                {
                    { new Guid("b518279a-0af1-4a69-b75b-843f325c152a"), "Movimento Rápido", "quickMovement", false, null, null, new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified), false }
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Matches only on Id, so no other column is checked.
            migrationBuilder.DeleteData(
                table: "TerminalScreens",
                keyColumn: "Id",
                keyValues: new object[] { new Guid("b518279a-0af1-4a69-b75b-843f325c152a") });
        }
    }
}
