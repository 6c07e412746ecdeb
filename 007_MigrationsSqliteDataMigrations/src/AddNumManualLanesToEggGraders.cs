/*
 * Adds a required integer NumManualLanes column to the EggGraders table when the migration is
 * applied, and removes it on rollback.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422084533_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in EggGraders need a value; the default
            // of 0 fills them so the change works on a populated table.
            migrationBuilder.AddColumn<int>(
                name: "NumManualLanes",
                table: "EggGraders",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back removes the column and discards any values stored in it.
            migrationBuilder.DropColumn(
                name: "NumManualLanes",
                table: "EggGraders");
        }
    }
}
