using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

#region Suppress warnings

#pragma warning disable CA1861 // Avoid constant arrays as arguments

#pragma warning restore CA1861 // Avoid constant arrays as arguments

#endregion
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
#nullable restore

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20260421161510_AddTradeLotCodeAlgorithmKeyToTerminal")]
    public partial class AddTradeLotCodeAlgorithmKeyToTerminal : Migration
    {
    }
}
