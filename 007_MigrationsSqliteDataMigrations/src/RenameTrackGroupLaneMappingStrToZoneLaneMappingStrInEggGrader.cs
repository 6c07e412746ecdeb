/*
 * EF Core migration for AppDbContext that renames one column of the EggGraders table, with Up
 * applying the rename and Down reversing it.
 */
#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260602152946_RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader")]
    public partial class RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming the column in place keeps the mapping strings already stored in each row,
            // which a drop-and-add of the column would lose.
            migrationBuilder.RenameColumn(
                name: "TrackGroupLaneMappingStr",
                table: "EggGraders",
                newName: "ZoneLaneMappingStr");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Swaps Up's name and newName exactly, so reverting this migration restores the
            // column's previous name along with its data.
            migrationBuilder.RenameColumn(
                name: "ZoneLaneMappingStr",
                table: "EggGraders",
                newName: "TrackGroupLaneMappingStr");
        }
    }
}
