/*
 * Each time a SQLite connection opens, sync or async, sets the journal mode to write-ahead logging
 * and a busy timeout of 60000 ms, so a locked database is waited on for up to a minute.
 * Connections from other providers are left alone.
 */
using System.Data.Common;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore.Diagnostics;

namespace Data.Context.Interceptors;

public sealed class SqliteWalInterceptor : DbConnectionInterceptor
{
    public override async Task ConnectionOpenedAsync(
        DbConnection connection,
        ConnectionEndEventData eventData,
        CancellationToken cancellationToken = default)
    {
        if (connection is not SqliteConnection)
            return;

        await using var cmd = connection.CreateCommand();

        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=60000;";

        await cmd.ExecuteNonQueryAsync(cancellationToken);
    }

    public override void ConnectionOpened(
        DbConnection connection,
        ConnectionEndEventData eventData)
    {
        if (connection is not SqliteConnection)
            return;

        using var cmd = connection.CreateCommand();

        cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA busy_timeout=60000;";

        cmd.ExecuteNonQuery();
    }
}
