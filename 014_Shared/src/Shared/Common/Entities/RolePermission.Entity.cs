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
    /// Gets the Permission associated with the role: the catalogue entry with PermissionCode, or
    /// null when the code is not (or no longer) in the catalogue.
    /// </summary>
    [NotMapped]
    public Permission? Permission => Permission.List().FirstOrDefault(p => p.Code == PermissionCode);
}
