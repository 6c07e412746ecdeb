/*
 * Turns the provider name into an enum value and validates only the settings section for that
 * provider.
 */
namespace Server.Configuration;

public class DatabaseSettings
{
    public string Provider { get; set; } = string.Empty;
    public SqliteSettings Sqlite { get; set; } = new();
    public SqlServerSettings SqlServer { get; set; } = new();

    /// <summary>
    /// The name is lower-cased first, so "SQLite" and "SqlServer" both match. An empty or
    /// unrecognised name yields null.
    /// </summary>
    public DatabaseProvider? DatabaseProvider => Provider.ToLowerInvariant() switch
    {
        "sqlite" => Configuration.DatabaseProvider.Sqlite,
        "sqlserver" => Configuration.DatabaseProvider.SqlServer,
        _ => null
    };

    public bool IsValid()
    {
        // An unrecognised provider makes the whole section invalid, whatever its sub-sections
        // hold.
        if (DatabaseProvider == null) return false;

        // The Configuration prefix is needed because the property named DatabaseProvider hides the
        // enum type of the same name.
        return DatabaseProvider switch
        {
            Configuration.DatabaseProvider.Sqlite => Sqlite.IsValid(),
            Configuration.DatabaseProvider.SqlServer => SqlServer.IsValid(),
            _ => false
        };
    }
}
