using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations {
    [Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260603160044_RemoveEggSizeIdFromProduct")]
    public partial class RemoveEggSizeIdFromProduct : Migration
    {
    }
}
