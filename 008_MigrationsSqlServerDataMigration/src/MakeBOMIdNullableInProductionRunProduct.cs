using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260605152218_MakeBOMIdNullableInProductionRunProduct")]
    public partial class MakeBOMIdNullableInProductionRunProduct : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
