#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations.Builders;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260511112717_AddJalmeRelCodeToBOM")]
    public partial class AddJalmeRelCodeToBOM : Migration
    {
    }
}
