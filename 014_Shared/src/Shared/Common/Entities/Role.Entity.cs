using Shared.Common.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Shared.Common.Entities;
public partial class Role : BaseDbEntity
{
    public string Name { get; set; }
    public bool IsActive { get; set; }
    public bool IsSystemRole { get; set; }
    /// <summary>
    /// Indicates if this role has all system permissions (admin role).
    /// Admin roles automatically have all permissions granted without explicit assignment.
    /// </summary>
    public bool HasAllPermissions { get; set; }
    public List<UserRole> UserRoles { get; set; }
    public List<RolePermission> RolePermissions { get; set; }

    /// <summary>
    /// Convenience property for accessing permission value objects.
    /// NOT mapped to database - computed from RolePermissions.
    /// </summary>
    [NotMapped]
    public List<Permission> Permissions => RolePermissions?
        .Select(rp => rp.Permission)
        .Where(p => p != null)
        .ToList() ?? [];

    /// <summary>
    /// Computed property for the number of permissions. NOT mapped to database.
    /// </summary>
    [NotMapped]
    public int PermissionCount => RolePermissions?.Count(rp => rp.Permission != null) ?? 0;

    /// <summary>
    /// Users assigned to this role. NOT mapped to database.
    /// </summary>
    [NotMapped]
    public List<User> Users { get; } = [];
    [NotMapped]
    public string UsersStr => string.Join(", ", Users.Select(u => u.Email));
}
