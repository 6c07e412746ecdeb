using System.ComponentModel.DataAnnotations.Schema;
using PolyType;
using Shared.Common.ValueObjects;

namespace Shared.Common.Entities;

/// <summary>
/// Represents the link between a role and a permission.
/// </summary>
[GenerateShape]
public partial class RolePermission : BaseDbEntity
{
    /// <summary>
    /// Gets or sets the role ID.
    /// </summary>
    public Guid RoleId { get; set; }

    /// <summary>
    /// Gets or sets the permission code.
    /// </summary>
    public string PermissionCode { get; set; }

    /// <summary>
    /// Gets or sets the role associated with the permission.
    /// </summary>
    public Role? Role { get; set; }

    /// <summary>
    /// Gets the Permission associated with the role.
    /// </summary>
    [NotMapped]
    public Permission Permission => new(PermissionCode);
}
