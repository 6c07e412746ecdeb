/*
 * Stores the SQLite file path and builds a connection string from it.
 */
namespace Server.Configuration;

public class SqliteSettings
{
    public string FilePath { get; set; } = string.Empty;

    public bool IsValid()
    {
        return !string.IsNullOrWhiteSpace(FilePath);
    }

    public string GetConnectionString(string dataDirectory)
    {
        var filePath = FilePath;
        // A relative path is resolved against dataDirectory. For example, "app.db" with "/data"
        // gives "Data Source=/data/app.db", while rooted paths stay unchanged.
        if (!Path.IsPathRooted(filePath))
        {
            filePath = Path.Combine(dataDirectory, FilePath);
        }

        return $"Data Source={filePath}";
    }
}
