#pragma warning disable IDE1006
#pragma warning disable MA0136
#pragma warning disable MA0009

namespace Migrations.SqlServer.Data.Migrations
{
    using Microsoft.EntityFrameworkCore.Migrations;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using global::Data.Context.DbContexts;
    using Microsoft.EntityFrameworkCore;

    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260630140340_AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes")]
    public partial class AddBaseEntityCreatedAtAndUpdatedAtSoftDeleteIndexes : Migration
    {
    }
}
