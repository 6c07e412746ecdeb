/*
 * An Entity Framework Core migration for AppDbContext that renames the ProductionRunSupplies
 * column TracksStr to ZonesStr in Up and reverses it in Down, so the schema can move either way.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260601120922_RenameTracksStrToZonesStrInProductionRunSupply")]
    public partial class RenameTracksStrToZonesStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming in place keeps the column's existing values, which a drop-and-add would
            // lose.
            migrationBuilder.RenameColumn(
                name: "TracksStr",
                table: "ProductionRunSupplies",
                newName: "ZonesStr");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This is the exact mirror of Up, so rolling back restores the old column name with
            // its data intact.
            migrationBuilder.RenameColumn(
                name: "ZonesStr",
                table: "ProductionRunSupplies",
                newName: "TracksStr");
        }
    }
}
