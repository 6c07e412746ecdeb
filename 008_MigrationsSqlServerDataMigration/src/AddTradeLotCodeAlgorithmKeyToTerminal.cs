using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Microsoft.EntityFrameworkCore.Migrations.Migration("20260421161524_AddTradeLotCodeAlgorithmKeyToTerminal")]
    /// <inheritdoc />
    public partial class AddTradeLotCodeAlgorithmKeyToTerminal : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
