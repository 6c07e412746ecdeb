using Data.Context.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace Migrations.Sqlite;

/// <summary>
/// Lets the EF tools (dotnet ef migrations add ... --project 007_MigrationsSqliteDataMigrations)
/// build AppDbContext for SQLite with this assembly as its migrations assembly.
/// </summary>
public sealed class DesignTimeDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite("Data Source=design-time.db", b => b.MigrationsAssembly("Migrations.Sqlite"))
            .Options;

        return new AppDbContext(options);
    }
}
