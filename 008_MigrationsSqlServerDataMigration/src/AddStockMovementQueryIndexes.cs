/*
 * Reshapes the indexes on the stock-related tables of a SQL Server database through EF Core's
 * migration builder. Up removes seven single-column indexes on Products, Locations,
 * DocumentTypeDocumentStatusMappings and Documents. It then narrows Lots.EggProducerCode so that
 * column can be an index key, and creates fifteen composite indexes limited to rows where
 * IsDeleted is 0, most of them with INCLUDE columns. Down undoes these steps in reverse order: it
 * drops the fifteen new indexes, widens the column back, and recreates the original unfiltered
 * indexes. The order inside each method matters because SQL Server will not alter a column that an
 * index still references.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630170848_AddStockMovementQueryIndexes")]
    public partial class AddStockMovementQueryIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each of the seven indexes dropped here keys on one column. Each of those columns
            // becomes the leading key of a filtered composite index created below, so lookups on
            // it still find an index that starts with that column, but only over rows with
            // IsDeleted = 0.
            migrationBuilder.DropIndex(
                name: "IX_Products_EggDefectId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_OperationalUOMId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_ProductTypeId",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Locations_ParentId",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_TypeId",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_DocumentTypeId",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_Documents_DocumentTypeId",
                table: "Documents");

            // SQL Server cannot use nvarchar(max) as an index key column, so EggProducerCode is
            // shortened to 450 characters (900 bytes) before IX_Lots_Active_EggProducerCode keys
            // on it. This step must come before that CreateIndex. If any stored value is longer
            // than 450 characters, SQL Server rejects the alter and the migration stops here.
            migrationBuilder.AlterColumn<string>(
                name: "EggProducerCode",
                table: "Lots",
                type: "nvarchar(450)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // The filter keeps soft-deleted rows out of the index, and SQL Server only picks a
            // filtered index when the query's predicate matches the filter, such as WHERE
            // IsDeleted = 0. Appending Id orders rows with the same EggDefectId by Id. The INCLUDE
            // list stores the other lookup columns at the leaf level, so such queries need not go
            // back to the table row.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_EggDefect",
                table: "Products",
                columns: new[] { "EggDefectId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "ProductTypeId", "OperationalUOMId" });

            // This has the same shape as the EggDefect index, with OperationalUOMId leading. Each
            // of the three Products indexes includes the other two of these three columns plus
            // UOMId, so any one of them covers the same set of columns.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_OperationalUOM",
                table: "Products",
                columns: new[] { "OperationalUOMId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "ProductTypeId", "EggDefectId" });

            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_ProductType",
                table: "Products",
                columns: new[] { "ProductTypeId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "UOMId", "EggDefectId", "OperationalUOMId" });

            // Code alone is the key here, without Id, and LayDate and EggProducerCode are stored
            // as included columns.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_Code",
                table: "Lots",
                column: "Code",
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "LayDate", "EggProducerCode" });

            // Keying on EggProducerCode is what requires the nvarchar(450) change above.
            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_EggProducerCode",
                table: "Lots",
                column: "EggProducerCode",
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Code", "LayDate" });

            migrationBuilder.CreateIndex(
                name: "IX_Lots_Active_LayDate",
                table: "Lots",
                columns: new[] { "LayDate", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Code", "EggProducerCode" });

            // This index holds only HasStock and Id, with no included columns, so a query that
            // filters active location types by HasStock can read their Ids from the index alone.
            migrationBuilder.CreateIndex(
                name: "IX_LocationTypes_Active_HasStock",
                table: "LocationTypes",
                columns: new[] { "HasStock", "Id" },
                filter: "IsDeleted = 0");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Parent",
                table: "Locations",
                columns: new[] { "ParentId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "IsVirtual", "TypeId" });

            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Type",
                table: "Locations",
                columns: new[] { "TypeId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "ParentId", "IsVirtual" });

            // IsVirtual leads here, so a query that fixes both IsVirtual and ParentId seeks
            // straight to the matching rows. The Active_Parent index above leads with ParentId
            // instead and holds IsVirtual only as an included column.
            migrationBuilder.CreateIndex(
                name: "IX_Locations_Active_Virtual_Parent",
                table: "Locations",
                columns: new[] { "IsVirtual", "ParentId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "TypeId" });

            // These two indexes share the same key columns and differ only in their filter. Each
            // holds just the active mappings whose MovesStockIn flag, or below MovesStockOut, is
            // 1. A row with both flags set therefore appears in both indexes, and a row with
            // neither flag set appears in neither.
            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesStockIn",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesStockIn = 1");

            migrationBuilder.CreateIndex(
                name: "IX_DTDSM_Active_MovesStockOut",
                table: "DocumentTypeDocumentStatusMappings",
                columns: new[] { "DocumentTypeId", "DocumentStatusId" },
                filter: "IsDeleted = 0 AND MovesStockOut = 1");

            // Date leads, with Id as a tiebreaker, which suits range scans by date over active
            // documents. The included type, status and CreatedAt columns spare a trip to the
            // table.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Inventory_Date",
                table: "Documents",
                columns: new[] { "Date", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "DocumentTypeId", "DocumentStatusId", "CreatedAt" });

            // The key order (DocumentTypeId, DocumentStatusId, Id) supports seeks on type alone or
            // on type plus status. A seek on status alone cannot use this index through a leading
            // column.
            migrationBuilder.CreateIndex(
                name: "IX_Documents_Active_Type_Status",
                table: "Documents",
                columns: new[] { "DocumentTypeId", "DocumentStatusId", "Id" },
                filter: "IsDeleted = 0")
                .Annotation("SqlServer:Include", new[] { "Date", "CreatedAt" });

            // This is a filtered index on Id alone, holding only DocumentLines rows that are not
            // soft-deleted.
            migrationBuilder.CreateIndex(
                name: "IX_DocumentLines_Active_Id",
                table: "DocumentLines",
                column: "Id",
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every index Up created before it touches EggProducerCode, because SQL
            // Server refuses ALTER COLUMN while an index keys on or includes that column. All
            // three Lots indexes reference it, either as a key or as an included column.
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_EggDefect",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_OperationalUOM",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Products_Active_ProductType",
                table: "Products");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_Code",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_EggProducerCode",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_Lots_Active_LayDate",
                table: "Lots");

            migrationBuilder.DropIndex(
                name: "IX_LocationTypes_Active_HasStock",
                table: "LocationTypes");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_Parent",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_Type",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_Locations_Active_Virtual_Parent",
                table: "Locations");

            migrationBuilder.DropIndex(
                name: "IX_DTDSM_Active_MovesStockIn",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_DTDSM_Active_MovesStockOut",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Inventory_Date",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_Documents_Active_Type_Status",
                table: "Documents");

            migrationBuilder.DropIndex(
                name: "IX_DocumentLines_Active_Id",
                table: "DocumentLines");

            // This widens EggProducerCode back to nvarchar(max), a direction in which no stored
            // value can be cut short.
            migrationBuilder.AlterColumn<string>(
                name: "EggProducerCode",
                table: "Lots",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(450)",
                oldNullable: true);

            // The original single-column indexes are recreated last and without a filter, so they
            // cover soft-deleted rows as well as active ones.
            migrationBuilder.CreateIndex(
                name: "IX_Products_EggDefectId",
                table: "Products",
                column: "EggDefectId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_OperationalUOMId",
                table: "Products",
                column: "OperationalUOMId");

            migrationBuilder.CreateIndex(
                name: "IX_Products_ProductTypeId",
                table: "Products",
                column: "ProductTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_ParentId",
                table: "Locations",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_Locations_TypeId",
                table: "Locations",
                column: "TypeId");

            migrationBuilder.CreateIndex(
                name: "IX_DocumentTypeDocumentStatusMappings_DocumentTypeId",
                table: "DocumentTypeDocumentStatusMappings",
                column: "DocumentTypeId");

            migrationBuilder.CreateIndex(
                name: "IX_Documents_DocumentTypeId",
                table: "Documents",
                column: "DocumentTypeId");
        }
    }
}
