/*
 * Reverses the CreateOfflineShipments migration by dropping three tables in a fixed order:
 * allocations, then lines, then shipments.
 */
using Microsoft.EntityFrameworkCore.Migrations;
#nullable disable

namespace Migrations.SqlServer.Data.Migrations;

public partial class CreateOfflineShipments : Migration
{
    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // SQL Server refuses to drop a table that a foreign key still references, so tables that
        // may reference others are dropped first.
        migrationBuilder.DropTable(
            name: "OfflineShipmentLineAllocations");

        migrationBuilder.DropTable(
            name: "OfflineShipmentLines");

        migrationBuilder.DropTable(
            name: "OfflineShipments");
    }
}
