/*
 * Reverts the access-control schema by dropping the RolePermissions, UserRoles and Roles tables
 * and removing the IsSuperAdmin and IsSystemUser columns from Users.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class CreateAccessControlTables : Migration
    {
        /// <summary>
        /// Runs when the database is migrated back to a point before this migration.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable("RolePermissions");
            migrationBuilder.DropTable("UserRoles");
            migrationBuilder.DropTable("Roles");
            migrationBuilder.DropColumn("IsSuperAdmin", table: "Users");
            migrationBuilder.DropColumn("IsSystemUser", table: "Users");
        }
    }
}
