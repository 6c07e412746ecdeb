using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(global::Data.Context.DbContexts.AppDbContext))]
    [Migration("20260422152221_AddBatchConfirmationPolicyToTerminal")]
    public partial class AddBatchConfirmationPolicyToTerminal : Migration
    {
    }
}
