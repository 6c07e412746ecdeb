using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260605152155_MakeBOMIdNullableInProductionRunProduct")]
    public partial class MakeBOMIdNullableInProductionRunProduct : Migration
    {
    }
}
