/*
 * EF Core migration that adds a required text column to the Terminals table and drops it on
 * rollback. The migrations tool runs Up going forward and Down when reverting.
 */
#pragma warning disable CA1814
#pragma warning disable IDE0060

#nullable disable

using Migrations.Sqlite.Data.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260511131929_AddFreedotFolderToTerminals")]
    public partial class AddFreedotFolderToTerminals : Migration
    {
        /// <summary>
        /// Existing rows get an empty string, because SQLite needs a default to add a non-nullable
        /// column.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder) =>
            migrationBuilder.AddColumn<string>(
                name: "FreedotFolder",
                table: "Terminals",
                type: "TEXT",
                nullable: false,
                defaultValue: "");

        /// <summary>
        /// Dropping the column discards any values stored in it.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) =>
            migrationBuilder.DropColumn(name: "FreedotFolder", table: "Terminals");
    }
}
