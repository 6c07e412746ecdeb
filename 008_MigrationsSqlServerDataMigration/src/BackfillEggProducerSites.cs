/*
 * EF Core migration whose upgrade runs one SqlKata hook type as its only step, while its downgrade
 * does nothing.
 */
using Data.Context.Extensions;
using Data.Context.MigrationHooks;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260421162032_BackfillEggProducerSites")]
    public partial class BackfillEggProducerSites : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The data work lives in the hook type, so this migration holds no SQL or schema
            // operations itself.
            migrationBuilder.RunSqlKataHook<BackfillEggProducerSitesHook>();
        }

        /// <summary>
        /// Left empty, so rolling back this migration does not undo whatever the hook changed.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
