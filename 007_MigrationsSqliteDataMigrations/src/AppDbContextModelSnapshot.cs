#nullable disable

using Data.Context.DbContexts;
using

Microsoft.EntityFrameworkCore;
using

Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {

    }
}
