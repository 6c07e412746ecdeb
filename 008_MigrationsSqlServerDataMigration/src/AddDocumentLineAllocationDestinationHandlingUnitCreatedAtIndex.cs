/*
 * Entity Framework Core migration that swaps the plain index on
 * DocumentLineAllocations.DestinationHandlingUnitId for a filtered composite index keyed on
 * DestinationHandlingUnitId then CreatedAt, carrying DocumentId as an included column; Down puts
 * the plain index back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Data.Context.DbContexts;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260610120748_AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex")]
    public partial class AddDocumentLineAllocationDestinationHandlingUnitCreatedAtIndex
        : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
        /// <summary>
        /// The filter leaves out any row whose destination is null or whose IsDeleted is 1, so
        /// queries that need those rows cannot use the new index.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Remove the single-column FK index
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations");

            // Composite filtered index that includes DocumentId (INCLUDE, not key)
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations",
                columns: ["DestinationHandlingUnitId", "CreatedAt"],
                filter: "DestinationHandlingUnitId IS NOT NULL AND IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentId" });
        }

        /// <summary>
        /// The restored index has no filter and no included column, so it again covers every row.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The composite index is dropped before the single-column index is recreated,
            // mirroring Up in reverse.
            migrationBuilder.DropIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId_CreatedAt",
                table: "DocumentLineAllocations");

            // Restore the single-column FK index
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLineAllocations_DestinationHandlingUnitId",
                table: "DocumentLineAllocations",
                column: "DestinationHandlingUnitId");
        }
    }
}
