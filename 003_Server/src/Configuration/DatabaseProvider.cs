namespace Server.Configuration;

public enum DatabaseProvider
{
    Sqlite,
    SqlServer
}
