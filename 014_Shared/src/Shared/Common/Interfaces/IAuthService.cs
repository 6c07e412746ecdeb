using Shared.Common.Common;
using Shared.Common.Entities;
using Shared.Common.Enums;
using Shared.Common.Filters;
using Shared.Common.ValueObjects;

namespace Shared.Common.Interfaces;

/// <summary>
/// Logs a user in by user name and password, or by PIN code; null when rejected.
/// </summary>
public interface IAuthService
{
    Task<AuthLoginResult?> Login(string username, string password);
    Task<AuthLoginResult?> LoginWithPinCode(string pinCode);
}
