using Data.Context.DbContexts;
using Data.Context.Services;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging.Abstractions;
using Shared.Common.Entities;

namespace Erp.Tests.Data;

public class MigrationTests
{
    [Fact]
    public void Migrating_an_empty_sqlite_file_builds_the_whole_model_with_its_seed_rows()
    {
        string file = Path.Combine(Path.GetTempPath(), $"erp-migrate-{Guid.NewGuid():N}.db");
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite($"Data Source={file};Pooling=False", o => o.MigrationsAssembly("Migrations.Sqlite"))
            .Options;
        try
        {
            using (var context = new AppDbContext(options))
            {
                new EfCoreMigrationService(context, NullLogger<EfCoreMigrationService>.Instance).ApplyPendingMigrations();
                Assert.Empty(context.Database.GetPendingMigrations());
                Assert.False(context.Database.HasPendingModelChanges());
            }

            using var reader = new AppDbContext(options);
            Assert.NotNull(reader.Set<DocumentStatus>().SingleOrDefault(s => s.Id == DocumentStatus.OpenId));
            Assert.NotEmpty(reader.Set<DocumentType>().ToList());
        }
        finally
        {
            File.Delete(file);
        }
    }
}
