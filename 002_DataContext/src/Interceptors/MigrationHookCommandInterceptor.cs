/*
 * Intercepts non-query commands that Entity Framework issues while applying migrations, and looks
 * for the hook marker comment in their text. When the marker is found, it runs the named hook
 * instead of sending the command. The name is parsed from between the prefix and the closing
 * comment, then resolved through MigrationHookRegistry. The hook gets a SqlKata QueryFactory built
 * on the command's own connection, plus the command's transaction. Commands from other sources, or
 * without the marker, pass through unchanged.
 */
using System.Data.Common;
using Dapper;
using Data.Context.Registries;
using Microsoft.EntityFrameworkCore.Diagnostics;
using SqlKata.Compilers;
using SqlKata.Execution;

namespace Data.Context.Interceptors;

public sealed class MigrationHookCommandInterceptor : DbCommandInterceptor
{
    /// <summary>
    /// Must match the text written by RunSqlKataHook; the search is ordinal, so a prefix in
    /// different casing is not recognized.
    /// </summary>
    private const string HookPrefix = "__MIGRATION_HOOK__:";

    public override InterceptionResult<int> NonQueryExecuting(
        DbCommand command,
        CommandEventData eventData,
        InterceptionResult<int> result)
    {
        // Only migration commands are inspected; SQL from queries or SaveChanges is returned
        // unchanged even if it contains the prefix.
        if (eventData.CommandSource != CommandSource.Migrations)
        {
            return result;
        }

        if (!TryGetHookName(
                command.CommandText,
                out var hookName))
        {
            return result;
        }

        RunHookOrThrow(
            hookName,
            command,
            eventData);

        // Suppressing keeps EF from sending the marker SQL, so the placeholder SELECT never runs,
        // and 0 is reported as rows affected.
        return InterceptionResult<int>.SuppressWithResult(0);
    }

    public override ValueTask<InterceptionResult<int>> NonQueryExecutingAsync(
        DbCommand command,
        CommandEventData eventData,
        InterceptionResult<int> result,
        CancellationToken cancellationToken = default)
    {
        if (eventData.CommandSource != CommandSource.Migrations)
        {
            return ValueTask.FromResult(result);
        }

        if (!TryGetHookName(
                command.CommandText,
                out var hookName))
        {
            return ValueTask.FromResult(result);
        }

        RunHookOrThrow(
            hookName,
            command,
            eventData);

        return ValueTask.FromResult(
            InterceptionResult<int>.SuppressWithResult(0));
    }

    private static bool TryGetHookName(
        string sql,
        out string hookName)
    {
        hookName = "";

        var hookStartIndex = sql.IndexOf(
            HookPrefix,
            StringComparison.Ordinal);

        if (hookStartIndex < 0)
        {
            return false;
        }

        var nameStartIndex =
            hookStartIndex
            + HookPrefix.Length;

        var commentEndIndex = sql.IndexOf(
            "*/",
            nameStartIndex,
            StringComparison.Ordinal);

        // A prefix with no closing comment, or with only whitespace before it, throws instead of
        // letting the statement reach the database.
        if (commentEndIndex < 0)
        {
            throw new InvalidOperationException(
                "Malformed migration hook marker. Missing closing comment.");
        }

        hookName = sql[
                nameStartIndex..commentEndIndex]
            .Trim();

        if (string.IsNullOrWhiteSpace(hookName))
        {
            throw new InvalidOperationException(
                "Malformed migration hook marker. Hook name is empty.");
        }

        return true;
    }

    private static void RunHookOrThrow(
        string hookName,
        DbCommand command,
        CommandEventData eventData)
    {
        if (command.Connection is null)
        {
            throw new InvalidOperationException(
                $"Cannot run migration hook '{hookName}' because the command has no connection.");
        }

        var db = CreateQueryFactory(
            command,
            eventData);

        var hook = MigrationHookRegistry.FromKey(hookName);

        hook.Run(
            db,
            command.Transaction!);
    }

    private static QueryFactory CreateQueryFactory(
        DbCommand command,
        CommandEventData eventData)
    {
        if (command.Connection is null)
        {
            throw new InvalidOperationException(
                "Cannot create SqlKata QueryFactory because the command has no connection.");
        }

        var providerName = eventData.Context?.Database.ProviderName;

        // Takes the last dotted segment of the provider name, so
        // Microsoft.EntityFrameworkCore.SqlServer gives SqlServer; a null context gives null,
        // which falls to the NotSupportedException arm.
        var providerKey = providerName?
            .Split('.')
            .Last();

        Compiler compiler = providerKey switch
        {
            "SqlServer" => new SqlServerCompiler(),
            "Sqlite" => new SqliteCompiler(),
            _ => throw new NotSupportedException(
                $"No SqlKata compiler for {providerKey}"),
        };

        // Dapper type maps are process-wide, so once a SQL Server hook runs, every later Dapper
        // DateTime parameter in the process is sent as DateTime2.
        if (compiler is SqlServerCompiler)
        {
            SqlMapper.AddTypeMap(
                typeof(DateTime),
                System.Data.DbType.DateTime2);

            SqlMapper.AddTypeMap(
                typeof(DateTime?),
                System.Data.DbType.DateTime2);
        }

        return new QueryFactory(
            command.Connection,
            compiler);
    }
}
