using System.Net;
using System.Net.Http.Json;
using Shared.Common.Auth;
using Shared.Common.Entities;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class AuthTests(ServerFixture server)
{
    // job 2: log in on the hub (password, PIN) and on POST /Auth/login; a wrong password is refused on both
    [Fact]
    public async Task Login_by_password_pin_and_http_token_and_a_wrong_password_is_refused()
    {
        var username = $"op{Guid.NewGuid():N}"[..12];
        var pin = Random.Shared.Next(100000, 999999).ToString();
        await server.Hub.User_AddAsync(new User
        {
            Username = username, Name = "Operador", Password = BCrypt.Net.BCrypt.HashPassword("s3cret"), PinCode = pin, IsActive = true
        });

        Assert.Equal(username, (await server.Hub.Auth_Login(username, "s3cret"))!.User.Username);
        Assert.Equal(username, (await server.Hub.Auth_LoginWithPinCode(pin))!.User.Username);
        Assert.Null(await server.Hub.Auth_Login(username, "wrong"));

        var token = await server.Http.PostAsJsonAsync("/Auth/login", new LoginModel { Username = username, Password = "s3cret" });
        Assert.Equal(HttpStatusCode.OK, token.StatusCode);
        Assert.Equal(3, (await token.Content.ReadAsStringAsync()).Split('.').Length);
        var refused = await server.Http.PostAsJsonAsync("/Auth/login", new LoginModel { Username = username, Password = "wrong" });
        Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
    }
}
