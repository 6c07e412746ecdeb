/*
 * Entity Framework Core migration for the BOMs table that renames JalmeRelCode to
 * JalmeRelPackagingTemplateCode and adds the flag column JalmeRelUseAltPackingCenterCode; Down
 * undoes both steps in reverse order.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Data.Context.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260512102100_AddJalmeRelUseAltPackingCenterCodeToBOM")]
    public partial class AddJalmeRelUseAltPackingCenterCodeToBOM : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the existing values in each row.
            migrationBuilder.RenameColumn(
                name: "JalmeRelCode",
                table: "BOMs",
                newName: "JalmeRelPackagingTemplateCode");

            // The column is not nullable, so existing rows get false.
            migrationBuilder.AddColumn<bool>(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping this column discards any stored flag values.
            migrationBuilder.DropColumn(
                name: "JalmeRelUseAltPackingCenterCode",
                table: "BOMs");

            migrationBuilder.RenameColumn(
                name: "JalmeRelPackagingTemplateCode",
                table: "BOMs",
                newName: "JalmeRelCode");
        }
    }
}
