using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260428140428_RemoveSupplierLayingHouses")]
    public partial class RemoveSupplierLayingHouses : Migration
    {
    }
}
