/*
 * An Entity Framework Core migration for SQL Server that renames the EggGraders column NumLanes to
 * NumEggGraderLanes when applied, and renames it back when rolled back.
 */
#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084423_RenameNumLanesToNumEggGraderLanesInEggGraders")]
    public partial class RenameNumLanesToNumEggGraderLanesInEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming in place keeps the column's existing values and type, unlike dropping it
            // and adding a new one.
            migrationBuilder.RenameColumn(
                table: "EggGraders",
                name: "NumLanes",
                newName: "NumEggGraderLanes");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Swapping name and newName undoes Up exactly, so rolling back restores the NumLanes
            // column name with its data.
            migrationBuilder.RenameColumn(
                table: "EggGraders",
                name: "NumEggGraderLanes",
                newName: "NumLanes");
        }
    }
}
