/*
 * Checks a fresh start: the settings file and SQLite database exist in the application's folders,
 * seeded document statuses come through the hub, and the home page shows the runtime version.
 */
using System.Net;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class StartTests(ServerFixture server)
{
    // settings file -> SQLite database created and migrated -> hub and controllers served
    [Fact]
    public async Task Start_creates_the_database_and_serves_hub_and_home_page()
    {
        Assert.True(File.Exists(Path.Combine(server.AppHelper.PermanentDirectory, "appsettings.json")));
        Assert.True(File.Exists(Path.Combine(server.AppHelper.PermanentDataDirectory, "Server.db")));
        Assert.NotEmpty(await server.Hub.DocumentStatus_GetAllAsync());

        var home = await server.Http.GetAsync("/");
        Assert.Equal(HttpStatusCode.OK, home.StatusCode);
        Assert.Contains($"Versão {server.AppHelper.RuntimeVersion}", await home.Content.ReadAsStringAsync());
    }
}
