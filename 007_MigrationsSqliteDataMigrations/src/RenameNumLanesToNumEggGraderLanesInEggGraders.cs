/*
 * An Entity Framework Core migration for AppDbContext that renames one column of the EggGraders
 * table from NumLanes to NumEggGraderLanes. Down reverses Up so the migration can be rolled back.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084408_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        /// <inheritdoc/>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming the column keeps its stored values, where dropping it and adding a new one
            // would lose them.
            migrationBuilder.RenameColumn(
                name: "NumLanes",
                table: "EggGraders",
                newName: "NumEggGraderLanes");
        }

        /// <inheritdoc/>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Uses the same table with the names swapped, so rolling back restores the column name
            // that earlier migrations expect.
            migrationBuilder.RenameColumn(
                name: "NumEggGraderLanes",
                table: "EggGraders",
                newName: "NumLanes");
        }
    }
}
