/*
 * Defines an Entity Framework Core migration for AppDbContext that creates the Alterex table and
 * adds an index on Id to a table and its backup copy. The migrations runner calls Up and Down, not
 * application code: Up moves the SQLite schema forward, and Down removes the same table and both
 * indexes to revert it. The identifier in the Migration attribute sets this migration's place in
 * the ordered migration history.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260327144501_InitialMigration")]
    public partial class InitialMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column is non-nullable, so each insert must supply every value. Doubles map to
            // SQLite REAL, strings including Id map to TEXT, and the one bool, textEntire, maps to
            // INTEGER because SQLite has no boolean type, storing false as 0 and true as 1.
            migrationBuilder.CreateTable(
                name: "Alterex",
                columns: table => new
                {
                    Id = table.Column<string>(type: "TEXT", nullable: false),
                    InspektionsID = table.Column<string>(type: "TEXT", nullable: false),
                    Steuerung_up = table.Column<double>(type: "REAL", nullable: false),
                    Steuerung_um = table.Column<double>(type: "REAL", nullable: false),
                    Steuerung_uv = table.Column<double>(type: "REAL", nullable: false),
                    Steuerung_uo = table.Column<double>(type: "REAL", nullable: false),
                    Alterex_up = table.Column<double>(type: "REAL", nullable: false),
                    Alterex_um = table.Column<double>(type: "REAL", nullable: false),
                    Alterex_uv = table.Column<double>(type: "REAL", nullable: false),
                    Alterex_uo = table.Column<double>(type: "REAL", nullable: false),
                    relRotation = table.Column<double>(type: "REAL", nullable: false),
                    FeatureCount = table.Column<string>(type: "TEXT", nullable: false),
                    Dtct_Count = table.Column<string>(type: "TEXT", nullable: false),
                    l = table.Column<double>(type: "REAL", nullable: false),
                    q = table.Column<double>(type: "REAL", nullable: false),
                    sohlhoeheMitte = table.Column<double>(type: "REAL", nullable: false),
                    sohlhoeheE1 = table.Column<double>(type: "REAL", nullable: false),
                    sohlhoeheE2 = table.Column<double>(type: "REAL", nullable: false),
                    length = table.Column<double>(type: "REAL", nullable: false),
                    startMeasure = table.Column<double>(type: "REAL", nullable: false),
                    textEntire = table.Column<bool>(type: "INTEGER", nullable: false),
                    validOrNot = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Id is the only primary key column, so each row needs a distinct, non-null
                    // string.
                    table.PrimaryKey("PK_Alterex", x => x.Id);
                });

            // Indexes Id on an existing table; the Sqlite:Include annotation attaches EntryDataId
            // and DarveInfoId to this operation for the SQL generator to read.
            migrationBuilder.CreateIndex(
                name: "IX_Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_Id",
                table: "Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden",
                column: "Id")
                .Annotation("Sqlite:Include", new[] { "EntryDataId", "DarveInfoId" });

            // Gives the backup table the same index on Id, with the same annotation, so both
            // tables share one lookup path.
            migrationBuilder.CreateIndex(
                name: "IX_Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_backup_Id",
                table: "Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_backup",
                column: "Id")
                .Annotation("Sqlite:Include", new[] { "EntryDataId", "DarveInfoId" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverts Up; dropping Alterex also removes its primary key and every row stored in
            // it.
            migrationBuilder.DropTable(
                name: "Alterex");

            // Names the owning table along with the index so the drop targets the index Up
            // created.
            migrationBuilder.DropIndex(
                name: "IX_Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_Id",
                table: "Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden");

            // Removes the index Up added to the backup table.
            migrationBuilder.DropIndex(
                name: "IX_Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_backup_Id",
                table: "Files_EntryDarveInfo_ZustandsklassenFahrbahnschaeden_backup");
        }
    }
}
