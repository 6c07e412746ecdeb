/*
 * Entity Framework Core migration that adds a filtered index on Products.Reference when applied
 * and drops it on rollback.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630163951_AddProductReferenceSoftDeleteIndexes")]
    public partial class AddProductReferenceSoftDeleteIndexes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The filter makes this a partial, non-unique index: only rows with IsDeleted = 0 are
            // indexed, so soft-deleted products add no entries and queries need the same filter to
            // use it.
            migrationBuilder.CreateIndex(
                name: "IX_Products_Active_Reference",
                table: "Products",
                column: "Reference",
                filter: "IsDeleted = 0");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The name and table must match those used in Up, or rollback cannot find the index.
            migrationBuilder.DropIndex(
                name: "IX_Products_Active_Reference",
                table: "Products");
        }
    }
}
