/*
 * Holds the API port setting; any port above zero counts as valid.
 */
namespace Server.Configuration;

public class ApiSettings
{
    public int Port { get; set; }

    public bool IsValid()
    {
        return Port > 0;
    }
}
