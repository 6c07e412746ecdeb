/*
 * EF Core migration on AppDbContext that removes the EggSizeId link from Products in Up and
 * restores it in Down as a nullable column with its index and foreign key.
 */
#pragma warning disable CA1861 // Avoid constant arrays as arguments
using System;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260603160044_RemoveEggSizeIdFromProduct")]
    public partial class RemoveEggSizeIdFromProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key and index depend on the column, so both are dropped before the
            // column itself.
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
            // Restored as nullable because values dropped in Up are gone and existing rows get
            // NULL; SQLite stores the Guid as TEXT.
            migrationBuilder.AddColumn<Guid>(
                name: "EggSizeId",
                table: "Products",
                type: "TEXT",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Products_EggSizeId",
                table: "Products",
                column: "EggSizeId");

            // Added last, once the column and index exist; NoAction means deleting an EggSizes row
            // does not cascade to Products.
            migrationBuilder.AddForeignKey(
                name: "FK_Products_EggSizes_EggSizeId",
                table: "Products",
                column: "EggSizeId",
                principalTable: "EggSizes",
                principalColumn: "Id",
                onDelete: ReferentialAction.NoAction);
        }
    }
}
