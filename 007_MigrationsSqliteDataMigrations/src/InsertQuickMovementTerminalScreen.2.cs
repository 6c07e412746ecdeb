#pragma warning disable CA1861 // Avoid constant arrays as arguments
#pragma warning disable IDE1006 // Naming rule violation: These words must begin with upper case characters
#nullable disable

using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(AppDbContext))]
    [Migration("20260612161732_InsertQuickMovementTerminalScreen")]
    public partial class InsertQuickMovementTerminalScreen : Migration { }
}
