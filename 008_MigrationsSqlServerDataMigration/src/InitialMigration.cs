using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Data.Context.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    public partial class InitialMigration : Migration
    {
    }
}
