#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630164010_AddProductReferenceSoftDeleteIndexes")]
    public partial class AddProductReferenceSoftDeleteIndexes : Migration
    {
    }
}
