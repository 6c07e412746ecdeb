/*
 * Include paths for roles: the index list also loads each user role's user, while editing loads
 * permissions only.
 */
using Shared.Common.Entities;

namespace Shared.Common.Util
{
   public static class RoleUtil
   {
      public static string[] IndexIncludes =>
      [
         nameof(Role.RolePermissions),
         $"{nameof(Role.UserRoles)}.{nameof(UserRole.User)}",
      ];

      public static string[] EditIncludes =>
      [
         nameof(Role.RolePermissions),
      ];
      
   }
}
