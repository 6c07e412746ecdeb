/*
 * Adds a SQL statement to a migration whose comment carries the hook type's name, so
 * MigrationHookCommandInterceptor can find the marker and run that hook in place of the statement.
 */
using Data.Context.Interfaces;
using Microsoft.EntityFrameworkCore.Migrations;

namespace Data.Context.Extensions;

public static class MigrationBuilderHookExtensions
{
    public static void RunSqlKataHook<TMigrationHook>(
        this MigrationBuilder migrationBuilder)
        where TMigrationHook : IMigrationHook
    {
        var hookName = typeof(TMigrationHook).Name;

        migrationBuilder.Sql(
            $"""
    /* __MIGRATION_HOOK__:{hookName} */
    SELECT __migration_hook_was_not_intercepted__('{hookName}');
""",
            suppressTransaction: false);
    }
}
