/*
 * Adds the required text column JalmeRelCode to the BOMs table when applied, and drops it on
 * rollback.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112735_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in BOMs take the default value; without
            // a default, SQL Server rejects adding the column to a non-empty table.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelCode",
                table: "BOMs",
                type: "nvarchar(max)",
                nullable: false,
                defaultValue: "");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back loses any values stored in the column.
            migrationBuilder.DropColumn(
                name: "JalmeRelCode",
                table: "BOMs");
        }
    }
}
