/*
 * Declares three schema operations: apply pending migrations, roll back to a named migration, or
 * roll back a number of steps.
 */
namespace Data.Context.Interfaces;

public interface IMigrationService
{
    void ApplyPendingMigrations();
    void RollbackTo(string targetShortNameOrFullId);
    void RollbackSteps(int steps);
}
