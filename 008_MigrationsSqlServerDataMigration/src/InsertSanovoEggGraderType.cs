/*
 * Renames the grader type table to a plural name and moves its primary key, the foreign key from
 * EggGraders and two indexes over to names that match, then seeds one grader type row. Down
 * mirrors Up step for step. Each method drops the foreign key before the primary key it points at,
 * renames the table, then recreates both keys. Down deletes the seeded row last, by its fixed Id.
 */
using System;
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;


#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260406114746_InsertSanovoEggGraderType")]
    public partial class InsertSanovoEggGraderType : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The foreign key depends on the principal table's primary key, so it has to be
            // dropped first or the primary key drop is rejected.
            migrationBuilder.DropForeignKey(
                    name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                    table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                    name: "PK_EggGraderType",
                    table: "EggGraderType");

            // Renaming keeps the data and the Id column; only the names that embed the old table
            // name need rebuilding around it.
            migrationBuilder.RenameTable(
                    name: "EggGraderType",
                    newName: "EggGraderTypes");

            // The table is already renamed at this point, so the index is looked up under the new
            // table name.
            migrationBuilder.RenameIndex(
                    name: "IX_EggGraderType_UpdatedAt",
                    table: "EggGraderTypes",
                    newName: "IX_EggGraderTypes_UpdatedAt");

            migrationBuilder.RenameIndex(
                    name: "IX_EggGraderType_IsDeleted",
                    table: "EggGraderTypes",
                    newName: "IX_EggGraderTypes_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                    name: "PK_EggGraderTypes",
                    table: "EggGraderTypes",
                    column: "Id");

            // NoAction means deleting a grader type that any EggGraders row still references is
            // refused rather than cascaded.
            migrationBuilder.AddForeignKey(
                    name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                    table: "EggGraders",
                    column: "EggGraderTypeId",
                    principalTable: "EggGraderTypes",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);

            // The fixed Guid lets Down find and remove this same row. Both timestamps are
            // default(DateTime), which is DateTime.MinValue. Description is an empty string rather
            // than null.
            migrationBuilder.InsertData(
                "EggGraderTypes",
                new[]
                {
                    "Id",
                    "Code",
                    "Name",
                    "Description",
                    "IsDeleted",
                    "CreatedAt",
                    "UpdatedAt",
                },
                new object[,]
                {
                    {
                        new Guid("41070634-B4F1-4E30-B654-34FF5CC9A9AA"),
                        "sanovo",
                        "Sanovo",
                        string.Empty,
                        false,
                        default(DateTime),
                        default(DateTime),
                    },
                }
            );
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                    name: "FK_EggGraders_EggGraderTypes_EggGraderTypeId",
                    table: "EggGraders");

            migrationBuilder.DropPrimaryKey(
                    name: "PK_EggGraderTypes",
                    table: "EggGraderTypes");

            // The table goes back to its old name before the old-style keys and index names are
            // restored.
            migrationBuilder.RenameTable(
                    name: "EggGraderTypes",
                    newName: "EggGraderType");

            migrationBuilder.RenameIndex(
                    name: "IX_EggGraderTypes_UpdatedAt",
                    table: "EggGraderType",
                    newName: "IX_EggGraderType_UpdatedAt");

            migrationBuilder.RenameIndex(
                    name: "IX_EggGraderTypes_IsDeleted",
                    table: "EggGraderType",
                    newName: "IX_EggGraderType_IsDeleted");

            migrationBuilder.AddPrimaryKey(
                    name: "PK_EggGraderType",
                    table: "EggGraderType",
                    column: "Id");

            migrationBuilder.AddForeignKey(
                    name: "FK_EggGraders_EggGraderType_EggGraderTypeId",
                    table: "EggGraders",
                    column: "EggGraderTypeId",
                    principalTable: "EggGraderType",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.NoAction);

            // This runs after the table is renamed back, so it targets the old name. If any
            // EggGraders row still references this Id, the restored NoAction key makes this delete
            // fail.
            migrationBuilder.DeleteData(
                    table: "EggGraderType",
                    keyColumn: "Id",
                    keyValue: new Guid("41070634-B4F1-4E30-B654-34FF5CC9A9AA")
            );
        }
    }
}
