using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20260601120906_RenameTracksStrToZonesStrInProductionRunSupply")]
public partial class RenameTracksStrToZonesStrInProductionRunSupply : Migration
{
}
