/*
 * Groups the database and API settings sections, each initialised to an empty instance.
 */
namespace Server.Configuration;

public class AppSettings
{
    public DatabaseSettings Database { get; set; } = new();
    public ApiSettings Api { get; set; } = new();
}
