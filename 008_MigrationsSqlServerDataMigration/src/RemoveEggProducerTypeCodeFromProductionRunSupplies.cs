/*
 * EF Core migration for AppDbContext that drops the EggProducerTypeCode column from
 * ProductionRunSupplies on upgrade and restores it as a nullable nvarchar(max) string on rollback.
 */
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260422091654_RemoveEggProducerTypeCodeFromProductionRunSupplies")]
    public partial class RemoveEggProducerTypeCodeFromProductionRunSupplies : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards its stored values, and Down recreates only the column.
            migrationBuilder.DropColumn(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows need no default and come back as NULL.
            migrationBuilder.AddColumn<string>(
                name: "EggProducerTypeCode",
                table: "ProductionRunSupplies",
                type: "nvarchar(max)",
                nullable: true);
        }
    }
}
