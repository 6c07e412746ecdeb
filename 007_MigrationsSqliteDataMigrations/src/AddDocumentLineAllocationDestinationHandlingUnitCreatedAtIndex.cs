/*
 * Swaps the single-column index on DestinationHandlingUnitId in DocumentLineAllocations for a
 * partial composite index on DestinationHandlingUnitId and CreatedAt. Down restores the plain
 * index.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable EF1001 // Internal EF Core API usage.

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext (typeof (AppDbContext))]
[Migration ("20260610120706_AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex")]
public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex : Migration
{
    /// <inheritdoc />
    protected override void Up (MigrationBuilder migrationBuilder)
    {
        // The old index goes first. The new index leads with the same column, but it only serves
        // queries whose conditions imply its filter.
        migrationBuilder.DropIndex (
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
            table: "DocumentLineAllocations");

        // Only rows with a destination unit and IsDeleted = 0 get entries. The CreatedAt key
        // orders each unit's rows by creation time.
        migrationBuilder.CreateIndex (
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
            table: "DocumentLineAllocations",
            columns: new[] { "DestinationHandlingUnitId", "CreatedAt" },
            filter: "DestinationHandlingUnitId IS NOT NULL AND IsDeleted = 0");
    }

    /// <inheritdoc />
    protected override void Down (MigrationBuilder migrationBuilder)
    {
        // Down undoes Up in reverse order.
        migrationBuilder.DropIndex (
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
            table: "DocumentLineAllocations");

        // The restored index has no filter, so it again covers deleted rows and null destinations.
        migrationBuilder.CreateIndex (
            name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
            table: "DocumentLineAllocations",
            column: "DestinationHandlingUnitId");
    }
}
