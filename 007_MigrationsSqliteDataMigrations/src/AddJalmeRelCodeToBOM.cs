/*
 * Adds a required text column, JalmeRelCode, to the BOMs table, and removes it on rollback. EF
 * Core runs Up when migrating forward and Down when reverting.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;
#nullable disable
namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default fills it for rows that already exist.
            migrationBuilder.AddColumn<string>(
                name: "JalmeRelCode",
                table: "BOMs",
                type: "TEXT",
                nullable: false,
                defaultValue: "");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every value stored in it.
            migrationBuilder.DropColumn(
                name: "JalmeRelCode",
                table: "BOMs");
        }
    }
}
