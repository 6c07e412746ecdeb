using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Migrations.SqlServer;

/// <summary>
/// Lets the EF tools (dotnet ef migrations add ... --project 008_MigrationsSqlServerDataMigration)
/// build AppDbContext for SQL Server with this assembly as its migrations assembly. No connection
/// is opened to add a migration.
/// </summary>
public sealed class DesignTimeDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer("Server=localhost;Database=Erp;Trusted_Connection=True;TrustServerCertificate=True", b => b.MigrationsAssembly("Migrations.SqlServer"))
            .Options;

        return new AppDbContext(options);
    }
}
