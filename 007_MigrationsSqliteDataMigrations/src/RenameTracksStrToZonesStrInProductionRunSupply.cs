/*
 * Renames the TracksStr column of the ProductionRunSupplies table to ZonesStr when the migration
 * is applied, and renames it back when the migration is reverted, so the database schema follows
 * the AppDbContext model in both directions.
 */
#nullable disable

#pragma warning disable ASP0023, BMP1001, AWSSDK007, DOCK001, CS0618, CA1416, CA1861, ASP0020, SYSLIB0051, MA0016, MSG1000, ASP0003, ASP0014, DOCK002, SYSLIB0014, ASP0019, DOCK003, ASP0006, ASP0025, DOCK004, DOCK005, DOCK0010, DOCK0011, ASP0024, DOCK0012, DOCK008, DOCK010, WM001, WM002, WM004, WM005, BMP2001, EXTEXP0019, IL3053, DynamicallyAccessedMembers, GENKIT1010

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Data.Context.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260601120906_RenameTracksStrToZonesStrInProductionRunSupply")]
    public partial class RenameTracksStrToZonesStrInProductionRunSupply : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the values already stored in the column, where a drop and add would
            // lose them.
            migrationBuilder.RenameColumn(
                name: "TracksStr",
                table: "ProductionRunSupplies",
                newName: "ZonesStr");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down reverses Up with the names swapped, so a rollback restores the TracksStr name
            // and keeps its data.
            migrationBuilder.RenameColumn(
                name: "ZonesStr",
                table: "ProductionRunSupplies",
                newName: "TracksStr");
        }
    }
}
