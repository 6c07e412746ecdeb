using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.SqlServer.Data.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    partial class AppDbContextModelSnapshot : ModelSnapshot
    {
    }
}
