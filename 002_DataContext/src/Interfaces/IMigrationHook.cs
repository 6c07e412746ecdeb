using System.Data;
using SqlKata.Execution;

namespace Data.Context.Interfaces;

/// <summary>
/// A data step a migration runs through MigrationHookCommandInterceptor, on the migration's own
/// connection and transaction.
/// </summary>
public interface IMigrationHook
{
    void Run(QueryFactory db, IDbTransaction transaction);
}
