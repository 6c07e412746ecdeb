using Shared.Common.Entities;

namespace Shared.Common.Interfaces;

/// <summary>
/// Answer of a successful login: the user, with the password cleared.
/// </summary>
public class AuthLoginResult
{
    public required User User { get; set; }
}
