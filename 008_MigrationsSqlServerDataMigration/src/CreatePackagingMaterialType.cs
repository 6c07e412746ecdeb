#nullable disable

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260401172553_CreatePackagingMaterialType")]
    public partial class CreatePackagingMaterialType : Migration
    {
    }
}
