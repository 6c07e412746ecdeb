/*
 * Entity Framework Core migration that adds an optional three-character Unicode column,
 * packing_centre_alt_code, to the locations table, and drops it again on rollback.
 */
#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260508153308_AddPackingCentreAltCodeToLocations")]
    public partial class AddPackingCentreAltCodeToLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid without a default value; nvarchar(3) and
            // maxLength 3 both cap values at three characters.
            migrationBuilder.AddColumn<string>(
                name: "packing_centre_alt_code",
                table: "locations",
                type: "nvarchar(3)",
                maxLength: 3,
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "packing_centre_alt_code",
                table: "locations");
        }
    }
}
