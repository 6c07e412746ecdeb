/*
 * Renames the EggGraders table's TrackGroupLaneMappingStr column to ZoneLaneMappingStr as an EF
 * Core migration, and Down reverses it so the schema can be rolled back.
 */
namespace Migrations.SqlServer.Data.Migrations;

using global::Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260602153012_RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader")]
public partial class RenameTrackGroupLaneMappingStrToZoneLaneMappingStrInEggGrader : Migration
{
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Renaming in place keeps the column's stored values, which dropping and re-adding it
        // would not.
        migrationBuilder.RenameColumn(name: "TrackGroupLaneMappingStr", table: "EggGraders", newName: "ZoneLaneMappingStr");
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down must mirror Up, naming the new column as the source, or rolling back fails.
        migrationBuilder.RenameColumn(name: "ZoneLaneMappingStr", table: "EggGraders", newName: "TrackGroupLaneMappingStr");
    }
}
