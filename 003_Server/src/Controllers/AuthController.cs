/*
 * Issues a signed JWT from POST Auth/login when the username and password match a stored user.
 * AuthenticateUser rejects blank credentials, unknown users and users with no stored hash, then
 * verifies the password against the stored BCrypt hash. On success, GenerateJwtToken signs an
 * HMAC-SHA256 token with a key from the Jwt:Secret configuration entry, or from a built-in
 * fallback when that entry is absent. The token string is returned as the response body and
 * expires three hours after issue. Any failed check gives a bare 401.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using Microsoft.IdentityModel.Tokens;
using Shared.Common.Auth;
using Shared.Common.Interfaces;

namespace Server.Controllers;

[ApiController]
[Route("[controller]")]
public class AuthController : ControllerBase
{
    private readonly IConfiguration _configuration;
    private readonly IUserService _userService;
    private readonly string _jwtSecret;

    public AuthController(IConfiguration configuration, IUserService userService)
    {
        _configuration = configuration;
        _userService = userService;
        _jwtSecret = configuration["Jwt:Secret"] ?? "your_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_hereyour_secure_base64_encoded_key_here";
    }

    [HttpPost("login")]
    public async Task<IActionResult> Login([FromBody] LoginModel login)
    {
        var isAuthenticated = await AuthenticateUser(login);
        
        if (isAuthenticated)
        {
            var token = GenerateJwtToken();
            return Ok(token);
        }

        return Unauthorized();
    }

    private async Task<bool> AuthenticateUser(LoginModel login)
    {
        if (string.IsNullOrWhiteSpace(login.Username) ||
            string.IsNullOrWhiteSpace(login.Password)) return false;

        var user = await _userService.FindByUsernameAsync(login.Username);
        if (user == null) return false;

        // A user with an empty stored hash can never log in.
        if (string.IsNullOrEmpty(user.Password)) return false;

        // BCrypt.Verify reads the salt and cost from the stored hash itself, so no separate salt
        // is kept.
        return BCrypt.Net.BCrypt.Verify(login.Password, user.Password);
    }

    private string GenerateJwtToken()
    {
        // The secret is used as raw UTF-8 bytes and is not decoded from base64.
        var key = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(_jwtSecret));
        var credentials = new SigningCredentials(key, SecurityAlgorithms.HmacSha256);

        // The claims are the same for every user apart from the random jti, so the token does not
        // record who logged in.
        Claim[] claims =
        [
            new("sub", "user"),
            new("jti", Guid.NewGuid().ToString())
        ];

        var token = new JwtSecurityToken(
            claims: claims,
            expires: DateTime.Now.AddHours(3), // Token válido por 3 horas
            signingCredentials: credentials);

        return new JwtSecurityTokenHandler().WriteToken(token);
    }
}
