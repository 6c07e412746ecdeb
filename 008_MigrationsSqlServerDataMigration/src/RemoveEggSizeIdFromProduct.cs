/*
 * Removes the EggSizeId column from Products, and puts it back on rollback, with a SqlKata hook
 * run while the column exists in each direction. Up runs its hook before dropping the foreign key,
 * index and column. Down re-adds the column, runs its hook, then rebuilds the index and foreign
 * key.
 */
using System;
using Data.Context.DbContexts;
using Data.Context.Extensions;
using Data.Context.MigrationHooks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260603160103_RemoveEggSizeIdFromProduct")]
    public partial class RemoveEggSizeIdFromProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Runs first, while EggSizeId and its values still exist for the hook to read.
            migrationBuilder.RunSqlKataHook<ConvertEggSizeIdToMappingsHook>();

            // The foreign key and index depend on the column, so they are dropped before it.
            migrationBuilder.DropForeignKey(
                name: "FK_Products_EggSizes_EggSizeId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_EggSizeId",
                table: "Products");

            migrationBuilder.DropColumn(
                name: "EggSizeId",
                table: "Products");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows take null until the hook writes values.
            migrationBuilder.AddColumn<Guid>(
                name: "EggSizeId",
                table: "Products",
                type: "uniqueidentifier",
                nullable: true);

            migrationBuilder.RunSqlKataHook<RestoreEggSizeIdFromMappingsHook>();

            migrationBuilder.CreateIndex(
                name: "IX_Products_EggSizeId",
                table: "Products",
                column: "EggSizeId");

            // Added last, after the hook has filled the column.
            migrationBuilder.AddForeignKey(
                name: "FK_Products_EggSizes_EggSizeId",
                table: "Products",
                column: "EggSizeId",
                principalTable: "EggSizes",
                principalColumn: "Id");
        }
    }
}
