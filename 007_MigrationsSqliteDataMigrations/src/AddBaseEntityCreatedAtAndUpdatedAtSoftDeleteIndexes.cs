#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional


using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

using global::Data.Context.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630140322_AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes")]
    public partial class AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes : Migration
    {
    }
}
