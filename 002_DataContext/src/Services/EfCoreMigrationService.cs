/*
 * Moves the database schema forward or back through EF Core migrations, using the migrator
 * resolved from the injected context. Applying runs each pending migration one at a time, in the
 * order EF reports them. Rolling back either goes to a named applied migration or walks back a
 * number of steps, reverting one migration per call. Rollback targets are always checked against
 * the list of applied migrations first, and an unknown target throws before any schema change is
 * made.
 */
using System;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.Extensions.Logging;
using Data.Context.DbContexts;
using Data.Context.Interfaces;

namespace Data.Context.Services;

public sealed class EfCoreMigrationService : IMigrationService
{
    private readonly AppDbContext _dbContext;
    private readonly ILogger<EfCoreMigrationService> _logger;

    public EfCoreMigrationService(AppDbContext dbContext, ILogger<EfCoreMigrationService> logger)
    {
        _dbContext = dbContext;
        _logger = logger;
    }
    public void ApplyPendingMigrations()
    {
        IMigrator migrator = _dbContext.GetService<IMigrator>();
        var pending = _dbContext.Database.GetPendingMigrations();

        if (pending.Any())
        {
            Console.WriteLine("A correr migrações de base de dados...");
            // Migrating to each pending id in turn applies and prints them one by one, instead of
            // one jump to the latest.
            foreach (var migration in pending)
            {
                Console.WriteLine("A correr " + migration);
                migrator.Migrate(migration);
            }
        }
    }
    /// <summary>
    /// Migrating to the matched id reverts every migration applied after it, while the target
    /// itself stays applied.
    /// </summary>
    public void RollbackTo(string targetShortNameOrFullId)
    {
        var migrator = _dbContext.GetService<IMigrator>();
        var applied = _dbContext.Database.GetAppliedMigrations().ToList();
        if (applied.Count == 0) throw new InvalidOperationException("No applied migrations to rollback.");

        // A short name is the full id without its leading segment: "20240101120000_AddSites"
        // matches "AddSites" or the full string, in any letter case, and the first such match in
        // applied order wins.
        var map = applied.Select(full => new { Full = full, Short = ToShortName(full) }).ToList();
        var match = map.FirstOrDefault(x =>
                x.Short.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase) ||
                x.Full.Equals(targetShortNameOrFullId, StringComparison.OrdinalIgnoreCase))
            ?? throw new InvalidOperationException($"Migration '{targetShortNameOrFullId}' was not found among applied migrations.");

        var efTarget = match.Full;

        if(_logger.IsEnabled(LogLevel.Information))
        {
            _logger.LogInformation("Rolling back to EF target '{EfTarget}' (user target '{UserTarget}')", efTarget, targetShortNameOrFullId);
        }
        
        migrator.Migrate(efTarget);

        if (_logger.IsEnabled(LogLevel.Information)) { _logger.LogInformation("Rollback complete."); }
    }

    public void RollbackSteps(int steps)
    {
        if (steps <= 0) throw new ArgumentOutOfRangeException(nameof(steps), "Steps must be a positive integer.");

        var migrator = _dbContext.GetService<IMigrator>();
        var appliedFull = _dbContext.Database.GetAppliedMigrations().ToList();
        if (appliedFull.Count == 0) throw new InvalidOperationException("No applied migrations to rollback.");
        
        var current = appliedFull.Last();
        var currentIndex = appliedFull.Count - 1;
        // Example: 5 applied and steps 2 gives currentIndex 4 and targetIndex 2, so the skip
        // leaves indices 3 and 4 to revert. A step count beyond the total makes targetIndex
        // negative, and every applied migration is reverted.
        var targetIndex = currentIndex - steps;
        
        var toRevert = targetIndex >= 0 ? appliedFull.Skip(targetIndex + 1).ToList() : appliedFull.ToList();
        Console.WriteLine("A reverter migrações de base de dados...");
        // Newest first, each revert migrates to the migration just before it. The oldest has no
        // predecessor, so it uses EF's "0" target, meaning before all migrations.
        foreach (var migration in toRevert.AsEnumerable().Reverse())
        {
            int idx = appliedFull.IndexOf(migration);
            string previous = idx > 0 ? appliedFull[idx - 1] : "0";
            Console.WriteLine("A reverter " + migration);
            migrator.Migrate(previous);
        }
        
        if (_logger.IsEnabled(LogLevel.Information)) { _logger.LogInformation("Rollback {Steps} step(s) complete.", steps); }
    }

    // --- Helpers ---

    private static string ToShortName(string fullId)
    {
        // An id with no underscore is returned unchanged. "A_B_C" becomes "B_C".
        var parts = fullId.Split('_');
        return parts.Length <= 1 ? fullId : string.Join('_', parts.Skip(1));
    }
}
