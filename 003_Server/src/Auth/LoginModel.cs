namespace Shared.Common.Auth;

/// <summary>
/// The body of POST /Auth/login.
/// </summary>
public class LoginModel
{
    public string Username { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
