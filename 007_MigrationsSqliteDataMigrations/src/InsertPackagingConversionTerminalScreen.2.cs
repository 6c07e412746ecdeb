using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Common.Common;
using Shared.Common.Common.Helpers;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260608154624_InsertPackagingConversionTerminalScreen")]
    public partial class InsertPackagingConversionTerminalScreen : Migration
    {
       
    }
}
