using Data.Context.DbContexts;

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.Sqlite.Data.Migrations
{

  [DbContext(typeof(AppDbContext))]
  [Migration("20260615162606_CreateTerminalQuickLocation")]
  public partial class CreateTerminalQuickLocation : Migration
  {
  }

}
