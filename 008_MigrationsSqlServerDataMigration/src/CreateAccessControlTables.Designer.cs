#nullable disable
using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260617162219_CreateAccessControlTables")]
    public partial class CreateAccessControlTables : Migration
    {
    }
}
