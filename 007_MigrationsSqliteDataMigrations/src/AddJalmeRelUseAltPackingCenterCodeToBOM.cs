/*
 * Changes the BOMs table schema for the EF Core SQLite context: Up renames one column and adds a
 * non-nullable boolean flag, and Down undoes both steps in reverse order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260512102039_AddJalmeRelUseAltPackingCenterCodeToBOM")]
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the existing values, which dropping and re-adding the column would
            // lose.
            migrationBuilder.RenameColumn(
                name: "JalmeRelCode",
                table: "BOMs",
                newName: "JalmeRelPackagingTemplateCode");

            // SQLite stores the bool as INTEGER, and existing rows take the default false because
            // the column is non-nullable.
            migrationBuilder.AddColumn<bool>(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The flag's values are discarded when it is dropped.
            migrationBuilder.DropColumn(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs");

            // Runs after the drop so the table ends up in the shape it had before Up.
            migrationBuilder.RenameColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                newName: "JalmeRelCode");
        }
    }
}
