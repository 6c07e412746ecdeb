/*
 * Both log-in paths look the user up through IUserRepository.FindByAsync, reject missing or
 * inactive users, and build the result through one helper. The password path also checks the
 * BCrypt hash, while the PIN path accepts any active user whose PinCode matches.
 */
using Shared.Common.Entities;
using Shared.Common.Interfaces;
using Shared.DB.Interfaces;

namespace Shared.DB.Services;

/// <summary>
/// Log-in on the server: user name and password (BCrypt hash), or the touch terminals' PIN code.
/// A failed log-in returns null.
/// </summary>
public class DBAuthService : IAuthService
{
    private readonly IUserRepository _userRepository;

    public DBAuthService(IUserRepository userRepository)
    {
        _userRepository = userRepository;
    }

    public async Task<AuthLoginResult?> Login(string username, string password)
    {
        if (string.IsNullOrWhiteSpace(username) || string.IsNullOrWhiteSpace(password)) return null;

        var user = await _userRepository.FindByAsync(u => u.Username, username);
        // Users with an empty stored hash are refused before BCrypt runs, so a password-less
        // account cannot log in this way.
        if (user == null || !user.IsActive || string.IsNullOrEmpty(user.Password)) return null;

        return BCrypt.Net.BCrypt.Verify(password, user.Password) ? Result(user) : null;
    }

    public async Task<AuthLoginResult?> LoginWithPinCode(string pinCode)
    {
        if (string.IsNullOrWhiteSpace(pinCode)) return null;

        // No password is checked here; the PIN match and the IsActive flag are the only
        // conditions.
        var user = await _userRepository.FindByAsync(u => u.PinCode, pinCode);
        if (user == null || !user.IsActive) return null;

        return Result(user);
    }

    private static AuthLoginResult Result(User user)
    {
        // The password on the user instance is blanked before it is wrapped, so the hash is not
        // carried in the returned result.
        user.Password = string.Empty;
        return new AuthLoginResult { User = user };
    }
}
