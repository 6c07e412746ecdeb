using System.Net;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Json;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.IdentityModel.Tokens;
using Server.Controllers;
using Shared.Common.Auth;
using Shared.Common.Entities;
using Shared.Common.Interfaces;

namespace Erp.Tests.Server;

[Collection(ServerCollection.Name)]
public class AuthTests(ServerFixture server)
{
    // a fresh database lets "sa" log in with the README's password, holds the company row and the codes the clients look up
    [Fact]
    public async Task First_login_as_sa_finds_the_company_and_the_seeded_codes()
    {
        var login = await server.Hub.Auth_Login("sa", "admin");
        Assert.True(login!.User.IsSuperAdmin);
        Assert.NotNull(await server.Hub.Company_GetAsync());
        Assert.Single(await server.Hub.LotType_GetAllAsync(), lt => lt.Code == "finishedProduct");
        Assert.Single(await server.Hub.LocationType_GetAllAsync(), lt => lt.Code == "packing_centre");
        Assert.Equal(["cracked", "dirty"], (await server.Hub.EggDefect_GetAllAsync()).Select(d => d.Code).Order());
    }

    // log in on the hub (password, PIN) and on POST /Auth/login; a wrong password is refused on both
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

    // POST /Auth/login signs its token with the key the configuration gives (Jwt:Secret)
    [Fact]
    public async Task Login_token_is_signed_with_the_configured_key()
    {
        var secret = new string('k', 64);
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["Jwt:Secret"] = secret }).Build();
        using var scope = server.App.Services.CreateScope();
        var controller = new AuthController(configuration, scope.ServiceProvider.GetRequiredService<IUserService>());

        var result = Assert.IsType<OkObjectResult>(await controller.Login(new LoginModel { Username = "sa", Password = "admin" }));

        var validation = await new JwtSecurityTokenHandler().ValidateTokenAsync((string)result.Value!, new TokenValidationParameters
        {
            ValidateIssuer = false, ValidateAudience = false,
            IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(secret))
        });
        Assert.True(validation.IsValid, validation.Exception?.Message);
    }
}
