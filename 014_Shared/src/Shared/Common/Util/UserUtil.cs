using Shared.Common.Entities;

namespace Shared.Common.Util;

/// <summary>
/// What the user screens load with a user: its roles (the index shows the active roles' names).
/// </summary>
public static partial class UserUtil
{
    public static string[] IndexIncludes =>
    [
        nameof(User.UserRoles),
        $"{nameof(User.UserRoles)}.{nameof(UserRole.Role)}"
    ];

    public static string[] EditIncludes =>
    [
        nameof(User.UserRoles),
        $"{nameof(User.UserRoles)}.{nameof(UserRole.Role)}"
    ];
}
