using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260422084547_AddNumManualLanesToEggGraders")]
    public partial class AddNumManualLanesToEggGraders : Migration
    {
    }
}
